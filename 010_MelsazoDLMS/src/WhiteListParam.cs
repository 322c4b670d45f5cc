/*
 * One white-list entry: meter number, manufactor, model, current specification and type, plus an
 * LLS string.
 */
namespace Melsazo.DLMS
{
    public struct WhiteListParam
    {

        public string MeterNo;
        public CamelDCUManufactor Manufactor;
        public CamelDCUModel MeterModel;
        public CamelDCUCurrentSpecification CurrentSpecification;
        public CamelDCUType MeterType;
        public string LLS;
    }
}
