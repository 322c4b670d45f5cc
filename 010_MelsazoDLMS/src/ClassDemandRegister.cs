using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melsazo.DLMS
{
    /// <summary>
    /// The ClassDemandRegister class contains the micro functions of the class Demand Register in the IEC62056_c62 specification.
    /// The class Demand Register extends the Register class with average values and demand periods
    /// </summary>
    public class ClassDemandRegister : ClassRegister
    {
        /// <summary>
        /// The attribute fields below are filled only by GetRequestNormal, one per call, and by
        /// caller assignment.
        /// </summary>
        private object currentAverageValue;
        /// <summary>
        ///  CurrentAverageValue is an attribute.Current average value of the demand register, i.e., the contents of the register.
        /// </summary>
        public object CurrentAverageValue
        {
            get { return currentAverageValue; }
            set { currentAverageValue = value; }
        }

        private object lastAverageValue;
        /// <summary>
        ///  LastAverageValue is an attribute.Last average value of the demand register.
        /// </summary>
        public object LastAverageValue
        {
            get { return lastAverageValue; }
            set { lastAverageValue = value; }
        }

        private object status;
        /// <summary>
        /// Status is an attribute.Status of the electricity in the metering installation. May be implemented as a bitfield,
        /// e.g., bit0, first quadrant active;
        /// bit1, second quadrant active;
        /// bit 2, third quadrant active;
        /// bit 3, fourth quadrant active;
        /// bit 4 to bit 7, not used),
        /// bit 8 to bit15, L1 voltage;
        /// bit 16 to bit 23, L2 voltage;
        /// bit 24 to bit 31, L3 voltage. When designating a meter with instrument transformer, for example, the integer
        /// 6 stands for failure L1,
        /// X7 indicates the first quadrant of active power is inactive (encoded value)
        /// </summary>
        public object Status
        {
            get { return status; }
            set { status = value; }
        }

        private CustomDateTime captureTime;
        /// <summary>
        /// CaptureTime is an attribute
        ///  Last capture time of the register.
        /// </summary>
        public CustomDateTime CaptureTime
        {
            get { return captureTime; }
            set { captureTime = value; }
        }

        private CustomDateTime startTimeCurrent;
        /// <summary>
        ///  StartTimeCurrent is an attribute
        ///  Start date and time of the current billing period.
        /// </summary>
        public CustomDateTime StartTimeCurrent
        {
            get { return startTimeCurrent; }
            set { startTimeCurrent = value; }
        }

        private uint period;
        /// <summary>
        /// Period is an attribute
        ///  Storage cycle in minutes if storage intervals are constant
        /// </summary>
        public uint Period
        {
            get { return period; }
            set { period = value; }
        }

        private ushort numberOfPeriods;
        /// <summary>
        /// NumberOfPeriods is an attribute
        ///  Number of periods and/or threshold values to be considered when an actual average value is calculated.
        /// </summary>
        public ushort NumberOfPeriods
        {
            get { return numberOfPeriods; }
            set { numberOfPeriods = value; }
        }

        /// <summary>
        /// new built class
        /// </summary>
        /// <param name="DLMS"></param>
        public ClassDemandRegister(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = (int)CosemClassId.DemandRegister;
        }
         public ClassDemandRegister()
        {
            classId = (int)CosemClassId.DemandRegister;
        }
        #region Register requests

        /// <summary>
        /// Read value of an object from a server
        /// </summary>
        /// <returns></returns>
        private bool GetRequestNormal()
        {
            List<ObjectInstance> objectInstance =new List<ObjectInstance>();
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = this.OBISCode;
            info.AttrID = AttributeID;
            objectInstance.Add(info);
            byte PriorInv;//interpretation priority & invoke id
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                PriorInv = 0xc1;
            }
            else
            {
                PriorInv = 0x81;
            }
            string xmlData = ParseXML.BuildGetRequestNormal(PriorInv, info);
            string strOutRespXml = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref strOutRespXml))
            {
                return false;
            }
            Hashtable tempBlockValue = new Hashtable();
            Hashtable receieveValue = new Hashtable();
            if (ParseXML.ParseXmlToData(ref strOutRespXml, objectInstance, ref tempBlockValue))//analize adeu data 
            {
                receieveValue = ClDLMS.ProtocolManager.GetBlockData(tempBlockValue, objectInstance, false);
            }
            else
            {
                receieveValue = tempBlockValue;
            }
            string dataString;
            string DataAccessError = "DataAccessError";
            if (receieveValue.ContainsKey("Data1"))
            {
                // A null Data1 skips the error-prefix check; LogicalName and the values below
                // accept null, while the typed attributes reject it.
                if (receieveValue["Data1"] != null)
                {
                    dataString = receieveValue["Data1"].ToString();
                    if (string.Compare(DataAccessError, 0, dataString, 0, DataAccessError.Length, true) == 0)
                    {
                        ClassDLMS.resMessage = dataString;
                        return false;
                    }
                }
                if (info.AttrID == (byte)AttrID.LogicalName)
                {
                    this.LogicalName = (string)receieveValue["Data1"];
                }
                else if (info.AttrID == (byte)AttrID.CurrentAverageValue)
                {
                    this.currentAverageValue = receieveValue["Data1"];
                }
                else if (info.AttrID == (byte)AttrID.LastAverageValue)
                {
                    this.lastAverageValue =receieveValue["Data1"];
                }
                else if (info.AttrID == (byte)AttrID.Scaler_unit)
                {
                    if (receieveValue["Data1"] != null)
                    {
                        // These casts assume the parser produced exactly ScalerUnit,
                        // CustomDateTime, uint or ushort. Any other boxed type throws
                        // InvalidCastException.
                        this.ScalerUnit = (ScalerUnit)receieveValue["Data1"];
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (info.AttrID == (byte)AttrID.Status)
                {
                    this.status = receieveValue["Data1"];
                }
                else if (info.AttrID == (byte)AttrID.CaptureTime)
                {
                    if (receieveValue["Data1"] != null)
                    {
                        this.captureTime = (CustomDateTime)receieveValue["Data1"];
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (info.AttrID == (byte)AttrID.StartTimeCurrent)
                {
                    if (receieveValue["Data1"] != null)
                    {
                        this.startTimeCurrent = (CustomDateTime)receieveValue["Data1"];
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (info.AttrID == (byte)AttrID.Period)
                {
                    if (receieveValue["Data1"] != null)
                    {
                        this.period = (uint)receieveValue["Data1"];
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (info.AttrID == (byte)AttrID.NumberOfPeriods)
                {
                    if (receieveValue["Data1"] != null)
                    {
                        this.numberOfPeriods = (ushort)receieveValue["Data1"];
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Read value of an object from a server, and keeps result in result variable
        /// </summary>
        /// <returns></returns>
        public override bool GetRequest()
        {
            // This class has no default attribute; AttributeID 0 fails without sending anything.
            if (this.AttributeID == 0)
            {
                return false;
            }
            return this.GetRequestNormal();
        }
        #endregion

        #region Register Re-writes
        /// <summary>
        /// Used to write value of objects to a server
        /// </summary>
        /// <returns></returns>
        public override bool SetRequest()
        {
            // Only Period and NumberOfPeriods are writable; their current field values are sent
            // without the DataType override.
            if (this.AttributeID == (int)AttrID.Period)
            {
                return SetPeriod();
            }
            else if (this.AttributeID == (int)AttrID.NumberOfPeriods)
            {
                return SetNumberOfPeriods();
            }
            ClassDLMS.resMessage = "Service not supported";
            return false;
        }
        #endregion
        private bool SetNumberOfPeriods()
        {
            string strToSend = "", recieveData = "";
            if (this.BuildXmlTextFromObjectType(this.numberOfPeriods, ref strToSend, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            // An empty reply counts as success; otherwise the set-response result decides.
            return recieveData.Length > 0 ? ParseXML.ParseSetResponse(recieveData) : true;
        }
        /// <summary>
        /// 设置统计周期
        /// </summary>
        /// <returns></returns>
        private bool SetPeriod()
        {
            string strToSend = "", recieveData = "";
            if (this.BuildXmlTextFromObjectType(this.period, ref strToSend, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strToSend, ref recieveData))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return recieveData.Length > 0 ? ParseXML.ParseSetResponse(recieveData) : true;
        }

        /// <summary>
        /// 定量正向总有功最大需量执行接口
        /// </summary>
        /// <returns></returns>       
        public bool NextPeriod(int actionType)
        {
            // Always calls method 2. actionType 1 sends no data, and anything else sends integer
            // 0.
            if (actionType == 1)
                return MethodNoData((byte)2, 1);
            else
                return ActionDataWithInteger0((byte)2);
        }
    }
}
