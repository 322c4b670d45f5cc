namespace Melsazo.DLMS
{
    /// <summary>protection_parameters_element.protection_type: the kinds of general protection, numbered as sent.</summary>
    public enum protection_type
    {
        protection_type_authentication = 0,
        protection_type_encryption = 1,
        protection_type_authentication_and_encryption = 2,
        protection_type_digital_signature = 3,
    }

    /// <summary>The key an identified_key names (key_info_options when key_info_type is identified_key).</summary>
    public enum identified_key_info_options
    {
        global_unicast_encryption_key = 0,
        global_broadcast_encryption_key = 1,
    }

    public partial struct key_info_element
    {
        /// <summary>key_info_type: which options key_info_options holds.</summary>
        public enum key_info_element_type
        {
            key_info_element_type_identified_key = 0,
            key_info_element_type_wrapped_key = 1,
            key_info_element_type_agreed_key = 2,
        }
    }
}
