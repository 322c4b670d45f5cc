/*
 * Drives script table objects. Get and Set transfer the script list (attribute 2) through the
 * protocol-level ClassScriptTable. Every other public method calls method 1 on a script table,
 * passing a script ID as the parameter. They address either this instance's OBISCode, a
 * caller-supplied OBIS code or a fixed code, and for several of them the script ID depends on the
 * static ClassDLMS.projectType. Only Get and Set record failure text in ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
namespace BLL
{
	public class ClassScriptTable : ClassBase
    {
        /// <summary>
        /// Starts empty, so a Set before any Get sends an empty script list.
        /// </summary>
        private List<ScriptDescription> scripts = new List<ScriptDescription>();
        public List<ScriptDescription> Scripts
        {
            get { return this.scripts; }
            set { this.scripts = value; }
        }

        public ClassScriptTable(ClassDLMS dlms) : base(dlms)
        {
        }

        public override bool Get()
        {
            DLMS._classDLMS.ClassScriptTable.OBISCode = OBISCode;
            DLMS._classDLMS.ClassScriptTable.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassScriptTable.GetRequest())
                {
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassScriptTable.LogicalName;
                    }
                    // Other IDs return true with nothing stored.
                    if (AttributeID == 2)
                    {
                        scripts = DLMS._classDLMS.ClassScriptTable.Scripts;
                    }
                    return true;
                }
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException e)
            {
                // Link errors propagate; other exceptions are logged and give false.
                throw e;
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassScriptTable.OBISCode = OBISCode;
            DLMS._classDLMS.ClassScriptTable.AttributeID = AttributeID;

         

            // Only the script list is writable; other IDs are rejected without a request, and
            // SetRequest exceptions are not caught.
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassScriptTable.Scripts = Scripts;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassScriptTable.SetRequest() == true)
            {
                return true;
            }

            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// Ignores this instance's OBISCode and puts a fixed code on the protocol object, where it
        /// stays after the call returns.
        /// </summary>
        public bool ActivateTestMode()
        {
            DLMS._classDLMS.ClassScriptTable.OBISCode = "00000A0065FF";
            DLMS._classDLMS.ClassScriptTable.MethodID = 1;
            // Script ID 1 for project types 0, 5 and 6, otherwise 0; e.g. projectType 2 runs
            // script 0.
            if (ClassDLMS.projectType == 0 || ClassDLMS.projectType == 5 || ClassDLMS.projectType == 6)
                return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(1);
            else
                return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(0);
        }

        /// <summary>
        /// Uses the same project-type choice of script ID as ActivateTestMode, but on the table
        /// named by the caller's obis.
        /// </summary>
        public bool DiscoverMeter(string obis)
        {
            DLMS._classDLMS.ClassScriptTable.OBISCode = obis;
            DLMS._classDLMS.ClassScriptTable.MethodID = 1;
            if (ClassDLMS.projectType == 0 || ClassDLMS.projectType == 5 || ClassDLMS.projectType == 6)
                return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(1);
            else
                return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(0);
        }

        public bool DiscoverMeterStop(string obis)
        {
            DLMS._classDLMS.ClassScriptTable.OBISCode = obis;
            DLMS._classDLMS.ClassScriptTable.MethodID = 1;

            // Evaluates to 65535 (0xFFFF) and is sent whatever the project type.
            ushort parameter = (ushort)(255 * 256 + 255);
            return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(parameter);
        }

        /// <summary>
        /// Works like ActivateTestMode, but on a different fixed table.
        /// </summary>
        public bool ActivateNormalMode()
        {
            DLMS._classDLMS.ClassScriptTable.OBISCode = "00000A0066FF";
            DLMS._classDLMS.ClassScriptTable.MethodID = 1;
            if (ClassDLMS.projectType == 0 || ClassDLMS.projectType == 5 || ClassDLMS.projectType == 6)
                return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(1);
            else
                return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(0);
        }

        /// <summary>
        /// connectOrDisconnect is passed unchanged as the script ID.
        /// </summary>
        public bool SetOutputSignalsDO1(ushort connectOrDisconnect)
        {
            DLMS._classDLMS.ClassScriptTable.OBISCode = "00010A0067FF";
            DLMS._classDLMS.ClassScriptTable.MethodID = 1;
            return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(connectOrDisconnect);
        }

        /// <summary>
        /// Works like SetOutputSignalsDO1, but on a different fixed table.
        /// </summary>
        public bool SetOutputSignalsDO2(ushort connectOrDisconnect)
        {
            DLMS._classDLMS.ClassScriptTable.OBISCode = "00020A0067FF";
            DLMS._classDLMS.ClassScriptTable.MethodID = 1;
            return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(connectOrDisconnect);
        }

        /// <summary>
        /// Runs scriptId on this instance's table; like the other method calls it returns the
        /// protocol result without setting _errMessage.
        /// </summary>
        public bool ExcuteScript(ushort scriptId)
        {
            DLMS._classDLMS.ClassScriptTable.OBISCode = OBISCode;
            DLMS._classDLMS.ClassScriptTable.MethodID = 1;
            return DLMS._classDLMS.ClassScriptTable.ExcuteCommand(scriptId);
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
