/*
 * Reads and writes the attributes of a meter's disconnect-control object through the
 * `classDisconnect` helper owned by a `DLMSOperator`. Every method that talks to the meter first
 * gives that shared helper this instance's `oBis`, because another object may have pointed it
 * elsewhere. Methods that read also set an attribute number (1 logical name, 2 output state, 3
 * control state, 4 control mode), call `Get`, and copy the helper's matching property into a
 * public field here. `SetControlMode` sends the `ControlMode` field, and the two remote calls
 * invoke helper actions. A null operator makes any of these methods return false without touching
 * the meter.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common;
using BLL;

namespace SmartSet.Forms
{
    public class DisconnectClass : BaseClass
    {
        /// <summary>
        /// Filled only by `ReadOutputState` from attribute 2; it keeps its previous value when that
        /// read fails.
        /// </summary>
        public bool OutputState;

        /// <summary>
        /// Read from attribute 4 by `ReadControlMode`, and sent by `SetControlMode`, which writes
        /// whatever value the caller has put here.
        /// </summary>
        public int ControlMode;

        /// <summary>
        /// Filled by `ReadControlState` from attribute 3; the values it can hold are listed in
        /// `en_ControlState`.
        /// </summary>
        public int ControlState;

        /// <summary>
        /// The values of ControlState (disconnect control, attribute 3).
        /// </summary>
        public enum en_ControlState
        {
            DisConnect = 0,
            Connect = 1,
            ReadyForReconnect = 2
        }
        
        public string LogicalName;

        private MeterClass meterClass;
        #region Constructors
        public DisconnectClass()
        {
        }

        /// <summary>
        /// The OBIS string is stored exactly as given, with no conversion, and used as the helper's
        /// `OBISCode` by every call.
        /// </summary>
        public DisconnectClass(MeterClass meterclass, string obis)
        {
            meterClass = meterclass;

            oBis = obis;
        }
        #endregion    

        internal bool ReadLogicName(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            // Set the OBIS before the attribute, because the helper is shared and may still hold
            // another object's address.
            dlmsOper.GetClassDLMS.classDisconnect.OBISCode = oBis;
            dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 0x01;

            if (dlmsOper.GetClassDLMS.classDisconnect.Get())
            {
                LogicalName = dlmsOper.GetClassDLMS.classDisconnect.LogicName;
                return true;
            }

            return false;
        }
        /// <summary>
        /// 远程断电
        /// </summary>
        public bool RemoteDisconnect(int operateType, DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classDisconnect.OBISCode = oBis;

            // `operateType` is passed through unchanged, and the helper's result becomes this
            // method's result.
            return dlmsOper.GetClassDLMS.classDisconnect.RemoteDisconnect(operateType);
        }

        /// <summary>
        /// 合闸
        /// </summary>
        public bool RemoteReconnect( DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classDisconnect.OBISCode = oBis;

            return dlmsOper.GetClassDLMS.classDisconnect.RemoteReconnect() ;
        }

        /// <summary>
        /// 读控制状态
        /// </summary>
        public bool ReadControlState(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classDisconnect.OBISCode = oBis;
            dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 0x03;

            if (dlmsOper.GetClassDLMS.classDisconnect.Get())
            {
                ControlState = dlmsOper.GetClassDLMS.classDisconnect.ControlState;
                return true;
            }
            return false;
        }
        /// <summary>
        /// 设置控制方式
        /// </summary>
        public bool SetControlMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classDisconnect.OBISCode = oBis;
            dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 0x04;

            // The value sent is taken from the field, so assign `ControlMode` before calling; on a
            // failed `Set` the field is left as it was.
            dlmsOper.GetClassDLMS.classDisconnect.ControlMode = ControlMode;

            return dlmsOper.GetClassDLMS.classDisconnect.Set();
        }

        public bool ReadOutputState(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classDisconnect.OBISCode = oBis;
            dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 0x02;

            if (dlmsOper.GetClassDLMS.classDisconnect.Get())
            {
                OutputState = dlmsOper.GetClassDLMS.classDisconnect.OutputState;
                return true;
            }
            return false;
        }

        internal bool ReadControlMode(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;

            dlmsOper.GetClassDLMS.classDisconnect.OBISCode = oBis;
            // This uses the same attribute 4 as `SetControlMode`, so after a successful set this
            // read should return the value just written.
            dlmsOper.GetClassDLMS.classDisconnect.AttributeID = 0x04;

            if (dlmsOper.GetClassDLMS.classDisconnect.Get())
            {
                ControlMode = dlmsOper.GetClassDLMS.classDisconnect.ControlMode;
                return true;
            }
            return false;
        }

        /// <summary>
        /// XML import, XML export and comparison throw `NotSupportedException` for this type, so
        /// code working through `BaseClass` must not call them on it.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            throw new NotSupportedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotSupportedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotSupportedException();
        }
    }
}
