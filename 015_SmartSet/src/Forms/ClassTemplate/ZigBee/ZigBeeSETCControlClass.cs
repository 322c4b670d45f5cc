/*
 * Exposes one ZigBee SETC control object on a meter, picked by the OBIS code given to the
 * constructor, as a set of calls made through a DLMS operator. Each call takes the operator's
 * shared classZigBeeSETCControl object, points it at this instance's OBIS code, and then either
 * runs a command such as creating, backing up or restoring the network, or reads or writes one
 * attribute. Attributes 2, 3 and 4 are copied between that shared object and this class's public
 * fields, so values read from the meter can be edited and written back.
 */
using BLL;
using Melsazo.DLMS;
using System;
using System.Collections.Generic;
using Utils;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public class ZigBeeSETCControlClass : BaseClass
    {
        #region Variables
		/// <summary>
		/// Set from attribute 4 by a successful ReadActiveDevices and sent as attribute 4 by
		/// SetActiveDevices; it stays null until one of those or the caller assigns it.
		/// </summary>
		public List<NetworkDevice> ActiveDevices;
		/// <summary>
		/// Attribute 2 value; it is overwritten only when a read succeeds, and
		/// SetEnableDisableJoining sends whatever it holds, so assign it before calling the setter.
		/// </summary>
		public bool EnableDisableJoining;
		/// <summary>
		/// Attribute 3 value, stored as an unsigned 16-bit number, so it can only hold 0 to 65535.
		/// </summary>
		public UInt16 JoinTimeout;
        private MeterClass meterClass;
        #endregion

        #region Methods

        /// <summary>
        /// The stored OBIS code is written onto the shared DLMS object at the start of every
        /// operation, so it decides which object on the meter each call targets.
        /// </summary>
        public ZigBeeSETCControlClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// backup is passed by ref so the DLMS call can hand its result back through the caller's
        /// variable.
        /// </summary>
        public bool BackupHan(ref BackupDevices backup, DLMSOperator dlmsOper)
        {
            // A null operator returns false without contacting the meter, the same result as a
            // failed DLMS call, so callers can't tell the two cases apart from the return value.
            if (dlmsOper != null)
            {
                // OBISCode is reassigned before every call because classZigBeeSETCControl belongs
                // to the operator and another instance may have pointed it at a different object.
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.BackupHan(ref backup);
            }
            return false;
        }

        public bool CreateHan(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.CreateHan();
            }
            return false;
        }

        public bool IdentifyDevice(string ieeeAddress, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.IdentifyDevice(ieeeAddress);
            }
            return false;
        }

        public bool RegisterDevice(DeviceParams dp, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.RegisterDevice(dp);
            }
            return false;
        }

        public bool RemoveHan(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.RemoveHan();
            }
            return false;
        }

        public bool RemoveMirror(ZigBeeMirror mirror, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.RemoveMirror(mirror);
            }
            return false;
        }

        public bool RestoreHan(RestoreDevice restore, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.RestoreHan(restore);
            }
            return false;
        }

        public bool UnregisterAllDevices(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.UnregisterAllDevices();
            }
            return false;
        }

        /// <summary>
        /// ieeeAddress is passed on as given; no format check is made here.
        /// </summary>
        public bool UnregisterDevice(string ieeeAddress, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.UnregisterDevice(ieeeAddress);
            }
            return false;
        }

        public bool UpdateLinkKey(string ieeeAddress, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.UpdateLinkKey(ieeeAddress);
            }
            return false;
        }

        public bool UpdateNetworkKey(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classZigBeeSETCControl.UpdateNetworkKey();
            }
            return false;
        }
        #endregion

        #region Dont Remove these lines!
		public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
        #endregion

		/// <summary>
		/// Reads attribute 2 into EnableDisableJoining; on a failed Get the field keeps its
		/// previous value.
		/// </summary>
		internal bool ReadEnableDisableJoining(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
				// The attribute ID must be set before Get because the shared object may still
				// carry the ID from an earlier read of attribute 3 or 4.
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.AttributeID = 2;
				if (dlmsOper.GetClassDLMS.classZigBeeSETCControl.Get())
				{
					EnableDisableJoining = dlmsOper.GetClassDLMS.classZigBeeSETCControl.EnableDisableJoining;
					return true;
				}
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// Copies EnableDisableJoining into the shared object and writes it as attribute 2; the
		/// result is the outcome of Set.
		/// </summary>
		internal bool SetEnableDisableJoining(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.AttributeID = 2;
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.EnableDisableJoining = EnableDisableJoining;
				return dlmsOper.GetClassDLMS.classZigBeeSETCControl.Set();
			}
			else
				return false;
		}

		/// <summary>
		/// Reads attribute 3 into JoinTimeout, changing the field only when Get succeeds.
		/// </summary>
		internal bool ReadJoinTimeout(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.AttributeID = 3;
				if (dlmsOper.GetClassDLMS.classZigBeeSETCControl.Get())
				{
					JoinTimeout = dlmsOper.GetClassDLMS.classZigBeeSETCControl.JoinTimeout;
					return true;
				}
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// Writes the current JoinTimeout as attribute 3. The value must be copied into the shared
		/// object before Set, or Set sends whatever an earlier call left there.
		/// </summary>
		internal bool SetJoinTimeout(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.AttributeID = 3;
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.JoinTimeout = JoinTimeout;
				return dlmsOper.GetClassDLMS.classZigBeeSETCControl.Set();
			}
			else
				return false;
		}

		/// <summary>
		/// Reads attribute 4 and replaces ActiveDevices with the shared object's list only when Get
		/// succeeds.
		/// </summary>
		internal bool ReadActiveDevices(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.AttributeID = 4;
				if (dlmsOper.GetClassDLMS.classZigBeeSETCControl.Get())
				{
					ActiveDevices = dlmsOper.GetClassDLMS.classZigBeeSETCControl.ActiveDevices;
					return true;
				}
				else
					return false;
			}
			else
				return false;
		}

		/// <summary>
		/// Writes ActiveDevices as attribute 4; if the field is still null, that null is what gets
		/// handed to the shared object before Set.
		/// </summary>
		internal bool SetActiveDevices(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.OBISCode = oBis;
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.AttributeID = 4;
				dlmsOper.GetClassDLMS.classZigBeeSETCControl.ActiveDevices = ActiveDevices;
				return dlmsOper.GetClassDLMS.classZigBeeSETCControl.Set();
			}
			else
				return false;
		}

    }
}
