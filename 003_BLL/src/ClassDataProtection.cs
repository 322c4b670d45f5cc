/*
 * Wraps the Data Protection interface class. Five attributes (protection buffer, protected object
 * list, get and set protection parameters, and required_protection) are read or written one at a
 * time through the shared object DLMS._classDLMS.ClassDataProtection. Three wrappers invoke its
 * methods 1 to 3 for protected attribute reads, protected attribute writes and protected method
 * calls. Each call stores the OBIS code and an attribute or method id in that object before
 * calling it. Failures return false, with the reason in the static ClassDLMS._errMessage.
 */
using Melsazo.DLMS;
using System;
using System.Collections.Generic;
using Utils;

namespace BLL
{
    public class ClassDataProtection : ClassBase
    {
        /// <summary>
        /// Each field receives only the attribute of the same name during a Get, and fields not
        /// requested keep their earlier values. The list fields start as null.
        /// </summary>
        private string _protection_buffer;
        public string protection_buffer
        {
            get { return _protection_buffer; }
            set { _protection_buffer = value; }
        }

        private List<object_definition> _protection_object_list;
        public List<object_definition> protection_object_list
        {
            get { return _protection_object_list; }
            set { _protection_object_list = value; }
        }

        private List<protection_parameters_element> _protection_parameters_get;
        public List<protection_parameters_element> protection_parameters_get
        {
            get { return _protection_parameters_get; }
            set { _protection_parameters_get = value; }
        }

        private List<protection_parameters_element> _protection_parameters_set;
        public List<protection_parameters_element> protection_parameters_set
        {
            get { return _protection_parameters_set; }
            set { _protection_parameters_set = value; }
        }

        private byte _required_protection;
        public byte required_protection
        {
            get { return _required_protection; }
            set { _required_protection = value; }
        }

        public ClassDataProtection(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// The request is sent for any AttributeID, but the switch accepts only 2 to 6. For another
        /// id, such as 1, the read succeeds but the method returns false with "Service not
        /// supported" and stores nothing. HDLCException is passed on to the caller, while other
        /// exceptions are logged and return false.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassDataProtection.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassDataProtection.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassDataProtection.GetRequest())
                {
                    switch (AttributeID)
                    {
                        case 2:
                            _protection_buffer = DLMS._classDLMS.ClassDataProtection.protection_buffer;
                            break;
                        case 3:
                            _protection_object_list = DLMS._classDLMS.ClassDataProtection.protection_object_list;
                            break;
                        case 4:
                            _protection_parameters_get = DLMS._classDLMS.ClassDataProtection.protection_parameters_get;
                            break;
                        case 5:
                            _protection_parameters_set = DLMS._classDLMS.ClassDataProtection.protection_parameters_set;
                            break;
                        case 6:
                            _required_protection = DLMS._classDLMS.ClassDataProtection.required_protection;
                            break;
                        default:
                            ClassDLMS._errMessage = "Service not supported";
                            return false;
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
                throw ex;
            }
            catch (Exception ex)
            {
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Stages the field for AttributeID 2 to 6 in the shared object, then sends it. Any other
        /// id stops before a request with "Service not supported". Exceptions are not caught here.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassDataProtection.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassDataProtection.AttributeID = this.AttributeID;
            switch (AttributeID)
            {
                case 2:
                    DLMS._classDLMS.ClassDataProtection.protection_buffer = _protection_buffer;
                    break;
                case 3:
                    DLMS._classDLMS.ClassDataProtection.protection_object_list = _protection_object_list;
                    break;
                case 4:
                    DLMS._classDLMS.ClassDataProtection.protection_parameters_get = _protection_parameters_get;
                    break;
                case 5:
                    DLMS._classDLMS.ClassDataProtection.protection_parameters_set = _protection_parameters_set;
                    break;
                case 6:
                    DLMS._classDLMS.ClassDataProtection.required_protection = _required_protection;
                    break;
                default:
                    ClassDLMS._errMessage = "Service not supported";
                    return false;
            }

            if (DLMS._classDLMS.ClassDataProtection.SetRequest())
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
        /// Reading from a hand-held unit is not available here; it throws NotSupportedException.
        /// </summary>
        public override bool ReadFromHHU(object classobj)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Method 1 sends inParam, and on success the shared object fills outParam with the
        /// response. Exceptions become false with their message in _errMessage, as in the two
        /// wrappers that follow.
        /// </summary>
        public bool get_protected_attributes(get_protected_attributes_request inParam, ref get_protected_attributes_response outParam)
        {
            try
            {
                DLMS._classDLMS.ClassDataProtection.OBISCode = OBISCode;
                DLMS._classDLMS.ClassDataProtection.MethodID = 1;
                if (DLMS._classDLMS.ClassDataProtection.get_protected_attributes(inParam, ref outParam))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Method 2 writes the protected attributes described by data. It has no response
        /// parameter, so the boolean is the only result.
        /// </summary>
        public bool set_protected_attributes(Melsazo.DLMS.set_protected_attributes_request data)
        {
            try
            {
                DLMS._classDLMS.ClassDataProtection.OBISCode = OBISCode;
                DLMS._classDLMS.ClassDataProtection.MethodID = 2;
                if (DLMS._classDLMS.ClassDataProtection.set_protected_attributes(data))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Method 3 invokes a protected method with inParam, and the response arrives in outParam.
        /// </summary>
        public bool invoke_protected_method(invoke_protected_method_request inParam, ref invoke_protected_method_response outParam)
        {
            try
            {
                DLMS._classDLMS.ClassDataProtection.OBISCode = OBISCode;
                DLMS._classDLMS.ClassDataProtection.MethodID = 3;
                if (DLMS._classDLMS.ClassDataProtection.invoke_protected_method(inParam, ref outParam))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS._errMessage = ex.Message;
                return false;
            }
        }
    }
}
