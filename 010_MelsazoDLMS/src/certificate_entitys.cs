namespace Melsazo.DLMS
{
    /// <summary>
    /// Codes of a security setup certificate: its entity (server, client, certification
    /// authority, other) and its type (digital signature, key agreement, TLS, other), both
    /// numbered from 0.
    /// </summary>
    public enum certificate_entitys : byte
    {
        server = 0,
        client = 1,
        certification_authority = 2,
        other = 3,

        digital_signature = 0,
        key_agreement = 1,
        TLS = 2,
    }
}
