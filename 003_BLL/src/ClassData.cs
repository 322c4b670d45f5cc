/*
 * Wraps a generic data object addressed by OBISCode: Value holds whatever the meter returned or
 * should receive, and every request goes through the lower-layer DLMS._classDLMS.ClassData object
 * after OBISCode, and for reads and writes the attribute number, has been written to it. Get reads
 * attribute 1 into LogicName and any other attribute into Value; the table, connection and GPS
 * readers always read attribute 2 through dedicated lower-layer calls and also leave their result
 * in Value. The typed setters write attribute 2 with a RegisterType matching their argument, while
 * Set() sends Value as Undefined and Set(RegisterType) lets the caller choose. Failures copy
 * ResultMessage into the static ClassDLMS._errMessage, except where a method returns the
 * lower-layer result directly.
 */
using System;
using System.Collections.Generic;
using Utils;
namespace BLL
{
    public class ClassData : ClassBase
    {
        /// <summary>
        /// Holds the last value read by Get or a reader and the value sent by Set() and
        /// Set(RegisterType); its runtime type is whatever the lower layer produced or the caller
        /// stored.
        /// </summary>
        private object _value;
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Passes dlms to ClassBase; Value stays null until Get, a reader or the property setter
        /// fills it.
        /// </summary>
        public ClassData(ClassDLMS dlms)
            : base(dlms)
        {

        }

        public override bool Get()
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = AttributeID;
            // No try block: exceptions from GetRequest, HDLC ones included, reach the caller
            // directly.
            if (DLMS._classDLMS.ClassData.GetRequest())
            {
                // Attribute 1 is the logical name and goes to LogicName, leaving Value untouched;
                // every other attribute number lands in Value.
                if (AttributeID == 1)
                {
                    LogicName = DLMS._classDLMS.ClassData.LogicalName;
                    return true;
                }
                Value = DLMS._classDLMS.ClassData.Value;
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Always writes attribute 2, whatever AttributeID holds. The type is sent as Undefined, so
        /// encoding is left to the lower layer.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.Value = Value;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.Undefined;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }

        }

        public bool GetMeterConnectInfo(byte selector)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            // The selector is handed to the lower layer unchanged, and the decoded answer is taken
            // from the lower layer's Value.
            if (DLMS._classDLMS.ClassData.GetMeterConnectInfo(selector))
            {
                Value = DLMS._classDLMS.ClassData.Value;
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool GetNewMeterParamsTable(uint startSid, uint elementCount)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            // startSid and elementCount are passed straight through to bound the read; Value is
            // replaced by whatever that call returned.
            if (DLMS._classDLMS.ClassData.GetNewMeterParametersTable(startSid, elementCount))
            {
                Value = DLMS._classDLMS.ClassData.Value;
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool GetMeterParamStatusTable(uint startSid, uint elementCount)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            // Same pattern as GetNewMeterParamsTable, with a different lower-layer reader.
            if (DLMS._classDLMS.ClassData.GetMeterParamStatusTable(startSid, elementCount))
            {
                Value = DLMS._classDLMS.ClassData.Value;
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool GetGpsCoordinate()
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            // No argument is needed; the coordinate read from attribute 2 replaces any earlier
            // content of Value.
            if (DLMS._classDLMS.ClassData.GetGpsCoordinate())
            {
                Value = DLMS._classDLMS.ClassData.Value;
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetGpsCoordinate(Melsazo.DLMS.GpsCoordinate gpsCoordinate)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            // DataType tells SetRequest which encoding to use for Value; each typed setter below
            // picks the RegisterType member that matches its argument.
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.GpsCoordinate;
            DLMS._classDLMS.ClassData.Value = gpsCoordinate;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetSelectionObjectDefinition(Melsazo.DLMS.SelectionObjectDefinition data)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.SelectionObjectDefinition;
            DLMS._classDLMS.ClassData.Value = data;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetReportProfileAutomaticallyFilter(Melsazo.DLMS.ReportProfileAutomaticallyFilter data)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.ReportProfileAutomaticallyFilter;
            DLMS._classDLMS.ClassData.Value = data;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetGprsCommunicationParameters(Melsazo.DLMS.GprsCommunicationParameter data)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.GprsCommunicationParameters;
            DLMS._classDLMS.ClassData.Value = data;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetDemandManagementPeriod(List<Melsazo.DLMS.DemandManagementPeriod> dmpss)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.DemandManagementPeriod;
            // The whole list goes out in a single SetRequest.
            DLMS._classDLMS.ClassData.Value = dmpss;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetDemandParameters(List<Melsazo.DLMS.DemandParams> data)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.DemandParams;
            DLMS._classDLMS.ClassData.Value = data;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetConfigurationObject(Melsazo.DLMS.ConfigurationObj data)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.Value = data;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.ConfigurationObj;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetCHAPPassword(string value)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            // The string is sent with the OctetString type.
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.OctetString;
            DLMS._classDLMS.ClassData.Value = value;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetMeterParameters(List<Melsazo.DLMS.MeterParamEntry> data)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.Value = data;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.MeterParamEntrys;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetWhiteList(List<Melsazo.DLMS.WhiteListParam> data)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.Value = data;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.white_lists_parameter;
            if (DLMS._classDLMS.ClassData.SetRequest())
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
        /// Like the other calls, this sets OBISCode first, so it acts on this wrapper's object.
        /// </summary>
        public bool ExecuteMethod(byte methodId, int actionType)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            // methodId and actionType are forwarded unchanged; AttributeID is not written for
            // method calls.
            if (DLMS._classDLMS.ClassData.ExecuteMethod(methodId, actionType))
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetNewMeterParameters(List<Melsazo.DLMS.NewMeterParamEntry> data)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.Value = data;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.NewMeterParamEntrys;
            if (DLMS._classDLMS.ClassData.SetRequest())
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
        /// Sends Value like Set(), but with the caller's dataType; for example MeterParamEntrys
        /// with a List of MeterParamEntry in Value builds the same request as SetMeterParameters.
        /// </summary>
        public bool Set( Melsazo.DLMS.RegisterType dataType)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.Value =Value;
            DLMS._classDLMS.ClassData.DataType = dataType;
            if (DLMS._classDLMS.ClassData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool SetOpalEventLogFilter(List<string> filter)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            // The list goes through SetSimpleArrayRequest rather than SetRequest, Value is not
            // used, and the result is returned directly, so on failure the text stays in
            // DLMS._classDLMS.ResultMessage and is not copied to ClassDLMS._errMessage.
            return DLMS._classDLMS.ClassData.SetSimpleArrayRequest(filter, (Melsazo.DLMS.RegisterType)13);
        }

        public bool SetMarsConfigTable(Melsazo.DLMS.MarsConfigTable marsConfig)
        {
            DLMS._classDLMS.ClassData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassData.AttributeID = 2;
            DLMS._classDLMS.ClassData.Value = marsConfig;
            DLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.MarsConfigTable;
            if (DLMS._classDLMS.ClassData.SetRequest())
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
        /// Loads state from a handheld-unit object. Anything that is not a Melsazo ClassData fails
        /// the cast, which returns false and leaves the exception text as the error message.
        /// </summary>
        public override bool ReadFromHHU(object classobj)
        {
            try
            {
                // A null classobj passes this cast and then throws on the first member access; the
                // catch below handles that case too.
                Melsazo.DLMS.ClassData classData = (Melsazo.DLMS.ClassData)classobj;
                // The field is written directly, and OBISCode and AttributeID are taken over as
                // well, so a following Get or Set addresses the handheld unit's object.
                _value = classData.Value;
                LogicName = classData.LogicalName;
                OBISCode = classData.OBISCode;
                AttributeID = classData.AttributeID;
                return true;
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }
    }
}
