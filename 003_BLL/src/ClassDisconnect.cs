/*
 * Drives a disconnect-control object on the meter. Get and Set move one attribute at a time
 * between this instance's fields and the shared DLMS._classDLMS.ClassDisConnect object, and
 * RemoteDisconnect and RemoteReconnect invoke its actions. Every call first writes this object's
 * OBIS code and attribute or method ID onto that shared object, because other instances reuse it.
 * Protocol failures return false and copy the result message into the static
 * ClassDLMS._errMessage. Other exceptions also become false, except that Get lets HDLCException
 * reach the caller.
 */
using Melsazo.DLMS;


namespace BLL
{
    /// <summary>
    /// 拉合闸继电器类
    /// </summary>
    public class ClassDisconnect : ClassData
    {
        /// <summary>
        /// Control mode and relay state are kept as plain ints; Set converts them to the protocol's
        /// ControlMode and ControlState enums before sending.
        /// </summary>
        private int _conntrolMode;
        private int controlState;
        /// <summary>
        /// Filled by Get for the output-state attribute and sent back unchanged by Set for the same
        /// ID.
        /// </summary>
        public bool OutputState;    

        public int ControlState
        {
            get { return controlState; }
            set { controlState = value; }
        }

        /// <summary>
        /// 按键与合闸的控制模式
        /// </summary>
        public int ControlMode
        {
            get { return _conntrolMode; }
            set { _conntrolMode = value; }
        }

        public ClassDisconnect(ClassDLMS dlms)
            : base(dlms)
        {
            // Fixes the COSEM class ID to the disconnect-control class; the DLMS connection is
            // passed on to the base constructor.
            classId = (int)CosemClassId.Disconnect;
        }

        /// <summary>
        /// 获得对象的属性:OutputState、ControlMode、ControlState
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            try
            {
                DLMS._classDLMS.ClassDisConnect.OBISCode = OBISCode;
                DLMS._classDLMS.ClassDisConnect.AttributeID = AttributeID;
                // Only a successful read updates a field; on failure the else branch records the
                // protocol message.
                if (DLMS._classDLMS.ClassDisConnect.GetRequest())
                {
                    // The first checks are separate ifs, but since one attribute ID can match only
                    // one of them, at most one assignment runs; an unmatched ID still returns
                    // true.
                    if (AttributeID == (byte)AttrID.LogicalName)
                    {
                        LogicName = DLMS._classDLMS.ClassDisConnect.LogicalName;
                    }
                    if (AttributeID == (byte)AttrID.OutputState)
                    {
                        OutputState = DLMS._classDLMS.ClassDisConnect.OutputState;

                    }
                    if (AttributeID == (byte)AttrID.RelayState)
                    {
                        // The protocol's relay-state enum is stored as its integer value.
                        controlState = (int)(DLMS._classDLMS.ClassDisConnect.RelayState);
                    }
                    else if (AttributeID == (byte)AttrID.ConntrolMode)
                    {
                        _conntrolMode = (int)(DLMS._classDLMS.ClassDisConnect.ConntrolMode);
                    }
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException hdlcexp)
            {
                // HDLCException is passed on to the caller, while any other exception in Get
                // becomes false.
                throw hdlcexp;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// 设置对象的属性
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            try
            {
                DLMS._classDLMS.ClassDisConnect.OBISCode = OBISCode;
                DLMS._classDLMS.ClassDisConnect.AttributeID = AttributeID;
                // For the logical-name attribute nothing is staged, yet a set request is still
                // sent.
                if (AttributeID != (byte)AttrID.LogicalName)
                {
                    if (AttributeID == (byte)AttrID.OutputState)
                    {
                        DLMS._classDLMS.ClassDisConnect.OutputState = OutputState;
                    }
                    else if (AttributeID == (byte)AttrID.RelayState)
                    {
                        // Mapping: 0 gives Disconnected, 1 gives Connected, and any other value, including
                        // negatives, gives ReadyForReconnection.
                        if(controlState == 0 )
                        {
                            DLMS._classDLMS.ClassDisConnect.RelayState = Melsazo.DLMS.ControlState.Disconnected;
                        }
                        else if (controlState == 1)
                        {
                            DLMS._classDLMS.ClassDisConnect.RelayState = Melsazo.DLMS.ControlState.Connected;
                        }
                        else
                        {
                            DLMS._classDLMS.ClassDisConnect.RelayState = Melsazo.DLMS.ControlState.ReadyForReconnection;
                        }
                        
                    }
                    else if (AttributeID == (byte)AttrID.ConntrolMode)
                    {
                        // Unlike relay state, the int is cast straight to ControlMode, so its
                        // value is passed on as is.
                        DLMS._classDLMS.ClassDisConnect.ConntrolMode = (Melsazo.DLMS.ControlMode)_conntrolMode;
                    }
                }

                // The shared object now carries the staged value, so the set request sends it for
                // the chosen attribute.
                if (DLMS._classDLMS.ClassDisConnect.SetRequest())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch
            {
                // Every exception, HDLCException included, ends as false here, unlike in Get, and
                // _errMessage is left untouched.
                return false;
            }
        }

        /// <summary>
        /// 远程通断电
        /// </summary>
        /// <param name="operateType">0-直接通断电，1-先预闸再通断电</param>
        /// <returns></returns>
        public bool RemoteDisconnect(int operateType)
        {
            try
            {
                DLMS._classDLMS.ClassDisConnect.OBISCode = OBISCode;
                // operateType 0 selects the plain disconnect action; any other value, not only 1,
                // selects the pre-connect-then-disconnect action.
                if (operateType == 0)
                {
                    DLMS._classDLMS.ClassDisConnect.MethodID = (byte)ACTION_MESAGE_METHOD_ID.ActionDisconnect;

                }
                else
                {
                    DLMS._classDLMS.ClassDisConnect.MethodID = (byte)ACTION_MESAGE_METHOD_ID.ActionPreConnectDisconnect;
                }


                // The three listed project types invoke the action with argument 1 and all other
                // project types with 0; either failure records the result message.
                if (ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.file || ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.userDef
                    || ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.userDefNew)
                {
                    if (!DLMS._classDLMS.ClassDisConnect.RemoteDisconnect(1))
                    {
                        ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                        return false;
                    }
                }
                else if (!DLMS._classDLMS.ClassDisConnect.RemoteDisconnect(0))
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }


                return true;
            }
            catch
            {
                // An exception gives false without updating _errMessage.
                return false;
            }
        }

        /// <summary>
        /// 远程合闸
        /// </summary>
        /// <returns></returns>
        public bool RemoteReconnect()
        {
            try
            {
                DLMS._classDLMS.ClassDisConnect.OBISCode = OBISCode;
                // Reconnecting uses a single method ID, so unlike RemoteDisconnect there is no
                // operation type to choose.
                DLMS._classDLMS.ClassDisConnect.MethodID = (byte)ACTION_MESAGE_METHOD_ID.ActionReconnect;

                // Same project-type split as RemoteDisconnect: argument 1 for the three listed
                // types, 0 for the rest.
                if (ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.file || ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.userDef
                    || ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.userDefNew)
                {
                    if (!DLMS._classDLMS.ClassDisConnect.RemoteReconnect(1))
                    {
                        ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                        return false;
                    }
                }
                else if (!DLMS._classDLMS.ClassDisConnect.RemoteReconnect(0))
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }


                return true;
            }
            catch
            {
                // An exception gives false here too, with _errMessage left as it was.
                return false;
            }
        }
    }
}
