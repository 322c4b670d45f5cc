/*
 * Data shapes for protected attribute access and protected method calls, plus selective-access
 * restrictions and certificate identification. A request lists object definitions next to
 * protection parameters; each parameter has a type byte and options, and the options embed a
 * key_info_element whose object field carries agreed or wrapped key options. Responses return
 * protection parameters with the protected payload as a string. Several fields are typed object,
 * so the matching tag byte decides what a reader casts them to.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    ////////////////////////////////////////////////////////////////
    public partial struct key_info_element
    {
        /// <summary>
        /// key_info_options is an object, so a reader must check this tag and cast accordingly
        /// before use.
        /// </summary>
        public Byte key_info_type;
        public Object key_info_options;
    
    };

    ////////////////////////////////////////////////////////////////
    public struct agreed_key_info_options
    {
        public string key_parameters;
        public string key_ciphered_data;
    };

    ////////////////////////////////////////////////////////////////
    public struct wrapped_key_info_options
    {
        public Byte kek_id;
        public string key_ciphered_data;
    };

    ////////////////////////////////////////////////////////////////
    public struct protection_options_element
    {
        /// <summary>
        /// Octet-strings in this file are held as strings, so turning them into bytes is left to
        /// the code that builds the PDU.
        /// </summary>
        public string transaction_id;               //octet-string
        public string originator_system_title;      //octet-string
        public string recipient_system_title;       //octet-string
        public string other_information;            //octet-string
        /// <summary>
        /// Embedded by value, so it is never null, though its key_info_options object can be.
        /// </summary>
        public key_info_element key_info;
    };

    public struct protection_parameters_element
    {
        /// <summary>
        /// A byte rather than an enum type, so any value from 0 to 255 compiles.
        /// </summary>
        public Byte protection_type;                //enum {plain-protection(0), authentication-protection(1), encryption-protection(2), 
                                                   //authentication-encrypt-protection(3), signed-protection(4)
        public protection_options_element protection_options;
    };

    public struct get_protected_attributes_request
    {
        /// <summary>
        /// Both lists start null in a default struct.
        /// </summary>
        public List<object_definition> object_list;            //array object-definition
        public List<protection_parameters_element> protection_parameters;   //array protection-parameters-element
    };


    ////////////////////////////////////////////////////////////////
    public struct get_protected_attributes_response
    {
        public List<protection_parameters_element> protection_parameters;         //array protection-parameters-element
        /// <summary>
        /// The protected payload is one string; it is not split per attribute.
        /// </summary>
        public string protected_attributes;         //octet-string
    };

    ////////////////////////////////////////////////////////////////
    public struct set_protected_attributes_request
    {
        /// <summary>
        /// Same two lists as the get request, plus the payload to write.
        /// </summary>
        public List<object_definition> object_list;          //array object-definition
        public List<protection_parameters_element> protection_parameters;         //array protection-parameters-element
        public string protected_attributes;         //octet-string
    };


    ////////////////////////////////////////////////////////////////
    public struct object_method_definition
    {
        /// <summary>
        /// Like object_definition without data index or restriction, with a method index in place
        /// of the attribute index.
        /// </summary>
        public UInt16 class_id;                     //integer
        public string logical_name;                 //octet-string
        public sbyte method_index;                   //integer
    };

    ////////////////////////////////////////////////////////////////
    public struct invoke_protected_method_request
    {
        public object_method_definition object_method;
        public List<protection_parameters_element> protection_parameters;
        /// <summary>
        /// A string has no presence flag, so absence has to be signalled through the string itself.
        /// </summary>
        public string protected_method_invocation_parameters ;//optional: data
    };


    public struct invoke_protected_method_response
    {
        public List<protection_parameters_element> protection_parameters;
        public string protected_method_return_parameters;//optional: data
    };

////////////////////////////////////////////////////////////////
    //restriction-element             ::= SEQUENCE
    //{
    // restriction-type    restriction-type,
    // restriction-value   depending on restriction-type
    //}
    public enum restriction_element_type
    {
        /// <summary>
        /// Numbers line up with RestrictionElemet: 0, 1 and 2.
        /// </summary>
        no_restriction = 0,
        restriction_by_date = 1,
        restriction_by_entry = 2,
    }

    public struct restriction_by_date
    {
        /// <summary>
        /// Dates are held as strings here, unlike RangeDescriptor, which uses CustomDateTime.
        /// </summary>
        public string from_date;
        public string to_date;
    }

    public struct restriction_by_entry
    {
        /// <summary>
        /// 32-bit entry bounds, wider than the 16-bit ones in Struct_list_of_entries.
        /// </summary>
        public UInt32 from_entry;
        public UInt32 to_entry;
    }

    public struct restriction_element
    {
        /// <summary>
        /// restriction_value is an object whose runtime type follows this byte, so check it before
        /// casting.
        /// </summary>
        public Byte restriction_type;
        public object restriction_value;
    };

    public struct object_definition
    {
        /// <summary>
        /// Same first three fields as ValueObject and array_object_definition, plus a data index
        /// and a restriction.
        /// </summary>
        public UInt16 class_id;                     //integer
        public string logical_name;                 //octet-string
        public sbyte attribute_index;                //integer
        public UInt16 data_index;                   //long-unsigned
        /// <summary>
        /// Embedded struct whose restriction_type defaults to 0, the no_restriction value.
        /// </summary>
        public restriction_element restriction;
    };

    //As the elements of the structure specific-entities
    public struct array_object_definition
    {
        public UInt16 class_id;
        public string logical_name;
        public sbyte attribute_index;
    }

    public struct array_object_list_definition
    {
        /// <summary>
        /// Pairs a one-byte ID with an object reference; Struct_C123_EntryData uses the same
        /// array_object_id name.
        /// </summary>
        public Byte array_object_id;
        public array_object_definition array_object_list_element;
    }

    ///* certificate 식별 type */
    public struct certificate_identification
    {
        /// <summary>
        /// Picks which option struct below applies; both are embedded by value, so the unused one
        /// stays at its defaults.
        /// </summary>
        public Byte ertificate_identification_type;
        public certificate_identification_by_entity certification_identification_options_byentity;
        public certificate_identification_by_serial certification_identification_options_byserial;
    }

    ///* get certificates 로 return될 데이터 type */
    public struct certificate_info
    {
        /// <summary>
        /// Entity and type bytes as in the by-entity form, serial and issuer as in the by-serial
        /// form, plus subject texts.
        /// </summary>
        public Byte certificate_entity;
        public Byte certificate_type;
        public string serial_number;
        public string issuer;
        public string subject;
        public string subject_alt_name;
    }
}
