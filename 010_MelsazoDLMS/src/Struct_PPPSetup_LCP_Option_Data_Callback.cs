/*
 * LCP callback option: active flag, data length, operation byte and message text.
 */
using System;

namespace Melsazo.DLMS
{
    public struct Struct_PPPSetup_LCP_Option_Data_Callback
    {
        public Boolean callback_active;
        public byte callback_data_length;
        public byte callback_operation;
        public string callback_message;
    }
}
