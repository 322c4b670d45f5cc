/*
 * Reads, writes and resets the PRIME PLC MAC network administration data object, whose attributes
 * 2 to 6 are lists: multicast entries, switch table, direct table, available switches and PHY
 * communication entries. Get and Set hand OBISCode and AttributeID to the lower-level object on
 * DLMS._classDLMS, run its request, and move only the list that matches AttributeID. Reset instead
 * sets MethodID to 1 and invokes the lower-level Reset. A false return carries the lower layer's
 * reason in the static ClassDLMS._errMessage, except where an exception was caught.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    /// <summary>
    /// The MAC Network Administration Data
    /// </summary>
    public class ClassPrimePlcMacNetworkAdministrationData : ClassBase
    {
        #region 属性

        /// <summary>
        /// MacListMulticastEntriesElement
        /// </summary>
        private List<MacListMulticastEntriesElement> macListMulticastEntries;
        /// <summary>
        /// Attribute 2. The field has no initializer, so it stays null until a successful Get for
        /// attribute 2 assigns it; check for null before use.
        /// </summary>
        public List<MacListMulticastEntriesElement> MacListMulticastEntries
        {
            get { return macListMulticastEntries; }
            set { macListMulticastEntries = value;}
        }
        /// <summary>
        /// MacListSwitchTable
        /// </summary>
        private List<short> macListSwitchTable;
        /// <summary>
        /// Attribute 3, a list of signed 16-bit entries, also null until read.
        /// </summary>
        public List<short> MacListSwitchTable
        {
            get { return macListSwitchTable; }
            set { macListSwitchTable = value;}
        }
        /// <summary>
        /// MacListDirectTableElement
        /// </summary>
        private List<MacListDirectTableElement> macListDirectTable;
        /// <summary>
        /// Attribute 4, null until read.
        /// </summary>
        public List<MacListDirectTableElement> MacListDirectTable
        {
            get { return macListDirectTable; }
            set { macListDirectTable = value;}
        }
        /// <summary>
        /// MacListAvailableSwitchesElement
        /// </summary>
        private List<MacListAvailableSwitchesElement> macListAvailableSwitches;
        /// <summary>
        /// Attribute 5, null until read.
        /// </summary>
        public List<MacListAvailableSwitchesElement> MacListAvailableSwitches
        {
            get { return macListAvailableSwitches; }
            set { macListAvailableSwitches = value;}
        }
        /// <summary>
        /// MacListPhyCommElement
        /// </summary>
        private List<MacListPhyCommElement> macListPhyComm;
        /// <summary>
        /// Attribute 6, null until read.
        /// </summary>
        public List<MacListPhyCommElement> MacListPhyComm
        {
            get { return macListPhyComm; }
            set { macListPhyComm = value;}
        }
        #endregion

        #region Method
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cDlms"></param>
        public ClassPrimePlcMacNetworkAdministrationData(ClassDLMS cDlms)
            : base(cDlms)
        {
        }
        /// <summary>
        /// Get method
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // GetRequest takes no arguments, so the OBIS code and attribute number are handed over
            // through these properties before it runs.
            DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.AttributeID = AttributeID;

            try
            {
                if (DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.GetRequest())
                {
                    // Attribute 1 is tested separately and matches none of the later branches. IDs
                    // outside 1 to 6 return true with nothing copied.
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.LogicalName;
                    }
                    if (this.AttributeID == 2)
                    {
                        this.macListMulticastEntries = DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListMulticastEntries;
                    }
                    else if (this.AttributeID == 3)
                    {
                        this.macListSwitchTable = DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListSwitchTable;
                    }
                    else if (this.AttributeID == 4)
                    {
                        this.macListDirectTable = DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListDirectTable;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.macListAvailableSwitches = DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListAvailableSwitches;
                    }
                    else if (this.AttributeID == 6)
                    {
                        this.macListPhyComm = DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListPhyComm;
                    }

                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException ex)
            {
                // HDLC errors reach the caller. All other exceptions are logged and give false
                // without touching _errMessage.
                throw ex;
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Set method
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.AttributeID = AttributeID;

            // Only the five list attributes are writable. Attribute 1 and any other number store
            // "Service not supported" and return before SetRequest.
            if (AttributeID == 2)
            { DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListMulticastEntries = this.macListMulticastEntries; }
            else if (AttributeID == 3)
            { DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListSwitchTable = this.macListSwitchTable; }
            else if (AttributeID == 4)
            { DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListDirectTable = this.macListDirectTable; }
            else if (AttributeID == 5)
            { DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListAvailableSwitches = this.macListAvailableSwitches; }
            else if (AttributeID == 6)
            { DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MacListPhyComm = this.macListPhyComm; }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // Sends the write; whatever list is held for the chosen attribute, null included, has
            // already been handed to the lower layer.
            if (DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Reset
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            try
            {
                // The reset is a method invocation, so MethodID selects method 1 in place of an
                // AttributeID. Both it and the OBIS code must be set before Reset runs.
                DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.OBISCode = OBISCode;
                DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.MethodID = 1;
                if (DLMS._classDLMS.ClassPrimePlcMacNetworkAdministrationData.Reset())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception)
            {
                // Every exception, HDLCException included, becomes false here with no log entry
                // and no change to _errMessage, unlike Get.
                return false;
            }
        }
        #endregion
    }
}
