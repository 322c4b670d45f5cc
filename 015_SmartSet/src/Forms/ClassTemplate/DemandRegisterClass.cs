/*
 * Holds the attributes of a demand register object read from a meter and wraps the calls that
 * read, write and trigger actions on it. Every attribute call goes through the single
 * classDemandRegister object reached via the DLMSOperator. Each call loads the OBIS code and an
 * attribute number into that object, calls Get, Set or an action, and copies the result into a
 * public field here. Read fetches attributes 2 to 9 in turn, records which ones succeeded in
 * private flags, and scales the two average values right after the scaler is read. Fields hold
 * placeholder values until a read fills them.
 */
using System;
using SmartSet.Common;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterClass: BaseClass
    {
        public string Name;
        /// <summary>
        /// Power-of-ten exponent read together with the unit; a value of 0 means no scaling is
        /// applied.
        /// </summary>
        public int Scaler = 0;
        public int UnitId = 0;

        /// <summary>
        /// These start as the text "--" and become the raw value from the meter, or a double after
        /// scaling, so callers cannot assume a numeric type.
        /// </summary>
        public object CurrentAverageValue = "--";
        public object LastAverageValue = "--";
        public string Unit = "--";
        public object Status = "--";
        /// <summary>
        /// All parts are FF until a read replaces the value.
        /// </summary>
        public CustomDateTime CaptureTime = new CustomDateTime("FFFF", "FF", "FF", "FF", "FF", "FF", "FF");
        public CustomDateTime StartTimeCurrent = new CustomDateTime("FFFF", "FF", "FF", "FF", "FF", "FF", "FF");
        public uint Period = 0;
        public ushort NumberOfPeriods = 0;

        public string Xml = "";

        #region Variable for Read
        /// <summary>
        /// Outcome of the latest Read for each attribute. CaculateScalerData uses these flags to
        /// scale only values that were actually read.
        /// </summary>
        private bool bReadCurrentAverageValue = false;
        private bool bReadLastAverageValue = false;
        private bool bReadScaleUnit = false;
        private bool bReadStatus = false;
        private bool bReadCaptureTime = false;
        private bool bReadStartTimeCurrent = false;
        private bool bReadPeriod = false;
        private bool bReadNumberOfPeriods = false;
        #endregion

        #region Method of class
        /// <summary>
        /// Read Action
        /// </summary>
        /// <returns>true or false</returns>
        public bool Read(DLMSOperator dlmsOper)
        {
            // Each attribute is read even if an earlier one failed. Every failure is reported with
            // the DLMS error text, and the result is true only when all eight reads succeed.
            bReadCurrentAverageValue = ReadCurrentAverageValue(dlmsOper);
            if (!bReadCurrentAverageValue)
            {
                ShowStateText(Const.S_Read + "Current Average Value " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

            bReadLastAverageValue = ReadLastAverageValue(dlmsOper);
            if (!bReadLastAverageValue)
            {
                ShowStateText(Const.S_Read + "Last Average Value " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

            bReadScaleUnit = ReadScaleUnit(dlmsOper);
            if (!bReadScaleUnit)
            {
                ShowStateText(Const.S_Read + " Scaler Unit " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

            // Must come after the reads of both averages and the scaler, because it multiplies the
            // values just read. Calling it again without rereading would scale those values a
            // second time.
            CaculateScalerData();

            bReadStatus = ReadStatus(dlmsOper);
            if (!bReadStatus)
            {
                ShowStateText(Const.S_Read + "Status " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            bReadCaptureTime = ReadCaptureTime(dlmsOper);
            if (!bReadCaptureTime)
            {
                ShowStateText(Const.S_Read + "Capture Time " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            bReadStartTimeCurrent = ReadStartTimeCurrent(dlmsOper);
            if (!bReadStartTimeCurrent)
            {
                ShowStateText(Const.S_Read + "Start Time Current " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            bReadPeriod = ReadPeriod(dlmsOper);
            if (!bReadPeriod)
            {
                ShowStateText(Const.S_Read + "Period " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            bReadNumberOfPeriods = ReadNumberOfPeriods(dlmsOper);
            if (!bReadNumberOfPeriods)
            {
                ShowStateText(Const.S_Read + "Number of Periods " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

            return bReadCurrentAverageValue && bReadLastAverageValue && bReadScaleUnit && bReadStatus && bReadCaptureTime && bReadStartTimeCurrent && bReadPeriod && bReadNumberOfPeriods;
        }

        /// <summary>
        /// caculate Scaler Data
        /// </summary>
        private void CaculateScalerData()
        {
            // Multiplies each successfully read average by 10 to the power Scaler. For example, a
            // raw value of 1234 becomes 12.34 with Scaler -2 and 1234000 with Scaler 3. A failed
            // scaler read, or a scaler of 0, leaves both values as received.
            if (bReadScaleUnit && Scaler != 0)
            {
                if (bReadCurrentAverageValue)
                {
                    CurrentAverageValue = Convert.ToDouble(CurrentAverageValue) * Math.Pow(10, Convert.ToDouble(Scaler));
                }
                if (bReadLastAverageValue)
                {
                    LastAverageValue = Convert.ToDouble(LastAverageValue) * Math.Pow(10, Convert.ToDouble(Scaler));
                }
            }
        }

        /// <summary>
        /// Read Logical Name
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns>true or false</returns>
        public bool ReadLogicalName(DLMSOperator dlmsOper)
        {
            // Reads attribute 1, the logical name; unlike the other getters, this one is not
            // called from Read.
            if (dlmsOper != null)
            {
                // Like the other attribute calls, this one passes oBis through OBISCode2Hex.
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 1;
                if (dlmsOper.GetClassDLMS.classDemandRegister.Get())
                {
                    LogicalName = dlmsOper.GetClassDLMS.classDemandRegister.LogicName;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Read Number of Periods
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns>true or false</returns>
        public bool ReadNumberOfPeriods(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Reads attribute 9. The OBIS code and attribute number must be written into the
                // shared object before Get, because that object is reused for every attribute and
                // still holds whatever the previous call left there.
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classDemandRegister.Get())
                {
                    NumberOfPeriods = dlmsOper.GetClassDLMS.classDemandRegister.NumberOfPeriods;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Read Period
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadPeriod(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                // Reads attribute 8, the same attribute that SetPeriod writes.
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classDemandRegister.Get())
                {
                    Period = dlmsOper.GetClassDLMS.classDemandRegister.Period;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Read StartTimeCurrent
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadStartTimeCurrent(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                // Reads attribute 7; on success the field is replaced by the object returned from
                // the shared register.
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classDemandRegister.Get())
                {
                    StartTimeCurrent = dlmsOper.GetClassDLMS.classDemandRegister.StartTimeCurrent;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Read CaptureTime
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadCaptureTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                // Reads attribute 6, the capture time.
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classDemandRegister.Get())
                {
                    CaptureTime = dlmsOper.GetClassDLMS.classDemandRegister.CaptureTime;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Read Status
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadStatus(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                // Reads attribute 5; the status is stored as whatever object the shared register
                // returns.
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classDemandRegister.Get())
                {
                    Status = dlmsOper.GetClassDLMS.classDemandRegister.Status;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Read Scaler
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadScaleUnit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                // Attribute 4 carries both scaler and unit in one read, so UnitId and the unit
                // text are copied along with the scaler.
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classDemandRegister.Get())
                {
                    Scaler = dlmsOper.GetClassDLMS.classDemandRegister.Scaler;
                    UnitId = dlmsOper.GetClassDLMS.classDemandRegister.UnitID;
                    Unit = dlmsOper.GetClassDLMS.classDemandRegister.Units;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Read Last Average Value
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadLastAverageValue(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                // Reads attribute 3; the stored value is unscaled until CaculateScalerData runs.
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classDemandRegister.Get())
                {
                    LastAverageValue = dlmsOper.GetClassDLMS.classDemandRegister.LastAverageValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Read Current Average Value
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadCurrentAverageValue(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                // Reads attribute 2; the stored value is unscaled until CaculateScalerData runs.
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classDemandRegister.Get())
                {
                    CurrentAverageValue = dlmsOper.GetClassDLMS.classDemandRegister.CurrentAverageValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Set Period
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool SetPeriod(DLMSOperator dlmsOper)
        {
            // Writes the current Period field to attribute 8, so assign the field before calling.
            // A later ReadPeriod overwrites the field with the meter's value.
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 8;
                dlmsOper.GetClassDLMS.classDemandRegister.Period = Period;
                return dlmsOper.GetClassDLMS.classDemandRegister.Set();
            }
            return false;
        }

        /// <summary>
        /// Set NumberOfPeriods
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool SetNumberOfPeriods(DLMSOperator dlmsOper)
        {
            // Writes the current NumberOfPeriods field to attribute 9; the field must hold the
            // wanted value before the call.
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                dlmsOper.GetClassDLMS.classDemandRegister.AttributeID = 9;
                dlmsOper.GetClassDLMS.classDemandRegister.NumberOfPeriods = NumberOfPeriods;
                return dlmsOper.GetClassDLMS.classDemandRegister.Set();
            }
            return false;
        }

        /// <summary>
        /// Reset
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ResetAction(DLMSOperator dlmsOper)
        {
            // Only the OBIS code is loaded; the reset action itself is carried out by the shared
            // register object.
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                return dlmsOper.GetClassDLMS.classDemandRegister.Reset();
            }
            return false;
        }

        /// <summary>
        /// NextPeriodAction
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool NextPeriodAction(DLMSOperator dlmsOper)
        {
            // Only the OBIS code is loaded before the shared register object runs its next-period
            // action; no attribute number is set.
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDemandRegister.OBISCode = SmartSet.Common.Common.OBISCode2Hex(oBis);
                return dlmsOper.GetClassDLMS.classDemandRegister.NextPeriod();
            }
            return false;
        }
        #endregion
    }
}
