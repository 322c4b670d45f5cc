/*
 * Reads and writes attributes 2 to 6 of one data protection object on a meter, named by the oBis
 * string, and calls its three protected operations. Every method drives the same
 * ClassDataProtection instance reached through the DLMSOperator passed in. Each first points that
 * instance at oBis, then picks an attribute number, then sends a get or set request. Read methods
 * copy the instance's property into the matching public field only when the request succeeds. Set
 * methods push the field into the instance before the request, so callers fill a field and then
 * call its Set method. A null operator makes every method return false and do nothing else.
 */
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    public class DataProtectionClass : BaseClass
    {
        /// <summary>
        /// Holds attribute 2; Read_protection_buffer fills it and Set_protection_buffer sends it.
        /// </summary>
        public string protection_buffer;
        /// <summary>
        /// Holds attribute 3; Read_protection_object_list fills it and Set_protection_object_list
        /// sends it.
        /// </summary>
        public System.Collections.Generic.List<Melsazo.DLMS.object_definition> protection_object_list;

        /// <summary>
        /// Holds attribute 4; Read_protection_parameters_get fills it and
        /// Set_protection_parameters_get sends it.
        /// </summary>
        public System.Collections.Generic.List<Melsazo.DLMS.protection_parameters_element> protection_parameters_get;


        /// <summary>
        /// Holds attribute 5; Read_protection_parameters_set fills it and
        /// Set_protection_parameters_set sends it.
        /// </summary>
        public System.Collections.Generic.List<Melsazo.DLMS.protection_parameters_element> protection_parameters_set;

        /// <summary>
        /// Holds attribute 6; Read_required_protection fills it and Set_required_protection sends
        /// it.
        /// </summary>
        public byte required_protection;
        /// <summary>
        /// Set by the two-argument constructor; stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private readonly MeterClass meterClass = null;

        /// <summary>
        /// Does not assign oBis, so callers must set it before any request if it is to reach the
        /// intended object.
        /// </summary>
        public DataProtectionClass()
        {
        }

        /// <summary>
        /// Binds this wrapper to one meter and one object address; every later request is aimed at
        /// obis.
        /// </summary>
        public DataProtectionClass(MeterClass meterclass, string obis)
        {
            meterClass = meterclass;
            oBis = obis;
        }

        internal bool Read_protection_buffer(BLL.DLMSOperator dlmsOper)
        {           
            if (dlmsOper != null)
            {               
                // The DLMS instance is shared by all calls, so both the address and the attribute
                // are set again each time; without this a request would go to whatever object and
                // attribute the previous call left behind.
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 2;
                // On failure the field keeps its previous value, so a false return leaves older
                // data in place.
                if (dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.GetRequest())
                {
                    protection_buffer = dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.protection_buffer;
                    return true;
                }
            }
            return false;
        }

        internal bool Read_protection_object_list(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 3;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.GetRequest())
                {
                    protection_object_list = dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.protection_object_list;
                    return true;
                }
            }

            return false;
        }

        internal bool Read_protection_parameters_get(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 4;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.GetRequest())
                {
                    protection_parameters_get = dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.protection_parameters_get;
                    return true;
                }
            }

            return false;
        }

        internal bool Read_protection_parameters_set(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 5;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.GetRequest())
                {
                    protection_parameters_set = dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.protection_parameters_set;
                    return true;
                }
            }

            return false;
        }

        internal bool Read_required_protection(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 6;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.GetRequest())
                {
                    // Attribute 6 is a single byte, so the value itself is copied into the field.
                    required_protection = dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.required_protection;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sends attribute 2 to the same address, with the value flowing from the field into the
        /// shared instance before SetRequest.
        /// </summary>
        internal bool Set_protection_buffer(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 2;
                // Must come after the attribute is chosen and before SetRequest, or the request
                // would carry whatever value the instance last held.
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.protection_buffer = protection_buffer;
                // Returns the request's own result; the field is left unchanged either way.
                return dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.SetRequest();
            }

            return false;
        }

        internal bool Set_protection_object_list(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 3;
                // Same order as the other Set methods: address, attribute, value, then the
                // request.
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.protection_object_list = protection_object_list;
                return dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.SetRequest();
            }

            return false;
        }

        internal bool Set_protection_parameters_get(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 4;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.protection_parameters_get = protection_parameters_get;
                return dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.SetRequest();
            }

            return false;
        }

        internal bool Set_protection_parameters_set(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 5;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.protection_parameters_set = protection_parameters_set;
                return dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.SetRequest();
            }

            return false;
        }

        internal bool Set_required_protection(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.AttributeID = 6;
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.required_protection = required_protection;
                return dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.SetRequest();
            }

            return false;
        }

        /// <summary>
        /// Unlike the attribute methods, this sets only the address; AttributeID stays as the last
        /// call left it. The request and response objects go straight to the shared instance, which
        /// fills outParam through ref.
        /// </summary>
        public bool get_protected_attributes(BLL.DLMSOperator dlmsOper, Melsazo.DLMS.get_protected_attributes_request inParam, ref Melsazo.DLMS.get_protected_attributes_response outParam)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.get_protected_attributes(inParam, ref outParam);
            }

            return false;
        }

        /// <summary>
        /// Sends data as given; success or failure comes straight from the shared instance.
        /// </summary>
        public bool set_protected_attributes(BLL.DLMSOperator dlmsOper, Melsazo.DLMS.set_protected_attributes_request data)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.set_protected_attributes(data);
            }

            return false;
        }

        /// <summary>
        /// Follows the same pattern as get_protected_attributes: it sets the address only, then the
        /// call fills outParam by ref. With a null operator, outParam comes back as the caller
        /// passed it.
        /// </summary>
        public bool invoke_protected_method(BLL.DLMSOperator dlmsOper, Melsazo.DLMS.invoke_protected_method_request inParam, ref Melsazo.DLMS.invoke_protected_method_response outParam)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassDataProtection.invoke_protected_method(inParam, ref outParam);
            }

            return false;
        }
    }
}
