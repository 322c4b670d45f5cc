/*
 * Identifies a certificate by entity and type bytes plus a system title.
 */
using System;

namespace Melsazo.DLMS
{
    public struct certificate_identification_by_entity
    {
        public Byte certificate_entity;
        public Byte certificate_type;
        public string system_title;
    }
}
