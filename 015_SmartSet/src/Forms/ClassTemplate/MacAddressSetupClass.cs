/*
 * Reads and writes a meter's MAC address setup object over DLMS, keeping the values in public
 * fields. Each read or write sets the OBIS code and an attribute number on the MAC address setup
 * object reached through the given operator, then calls Get or Set on it. Attribute 1 gives the
 * logical name and attribute 2 the MAC address.
 */
using BLL;
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class MacAddressSetupClass : BaseClass
    {
        /// <summary>
        /// Filled by ReadMACAddress on success and sent unchanged by SetMACAddress.
        /// </summary>
        public string MacAddress;
        MeterClass meterClass;
        /// <summary>
        /// obis goes into the inherited oBis, which picks the object that every read and write
        /// addresses.
        /// </summary>
        public MacAddressSetupClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            oBis = obis;
        }
        public MacAddressSetupClass()
        {
        }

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

        /// <summary>
        /// Returns false for a null operator or a failed Get, and leaves MacAddress unchanged in
        /// both cases.
        /// </summary>
        internal bool ReadMACAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMacAddressSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classMacAddressSetup.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classMacAddressSetup.Get())
                {
                    this.MacAddress = dlmsOper.GetClassDLMS.classMacAddressSetup.MacAddress;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// On success the result goes into the inherited LogicalName; a null operator or failed Get
        /// returns false.
        /// </summary>
        internal bool ReadLogicalName(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMacAddressSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classMacAddressSetup.AttributeID = 1;
                if (dlmsOper.GetClassDLMS.classMacAddressSetup.Get())
                {
                    this.LogicalName = dlmsOper.GetClassDLMS.classMacAddressSetup.LogicName;
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Writes the current MacAddress field and returns true only when Set reports success.
        /// </summary>
        internal bool SetMACAddress(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classMacAddressSetup.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classMacAddressSetup.AttributeID = 2;
                dlmsOper.GetClassDLMS.classMacAddressSetup.MacAddress = this.MacAddress;
                if (dlmsOper.GetClassDLMS.classMacAddressSetup.Set())
                {
                    return true;
                }
            }

            return false;
        }
    }


}
