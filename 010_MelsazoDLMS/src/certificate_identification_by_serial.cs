/*
 * Identifies a certificate by serial number and issuer text.
 */
namespace Melsazo.DLMS
{
    public struct certificate_identification_by_serial
    {
        public string serial_number;
        public string issuer;
    }
}
