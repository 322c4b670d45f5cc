/*
 * One event record: event code, lr_crc and lr_version, client system title, trial counter and
 * status byte.
 */
using System;

namespace Melsazo.DLMS
{
    public struct Struct_Cetus05KF13A009M_LREventObject
    {
        public Byte event_code;
        public UInt32 lr_crc;
        public String lr_version;
        public String client_system_title;
        public UInt16 trial_counter;
        public byte status;

    }
}
