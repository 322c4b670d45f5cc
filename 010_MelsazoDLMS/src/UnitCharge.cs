/*
 * Charge-per-unit scaling, the target value object and the charge table rows.
 */
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct UnitCharge
    {
        public ChargePerUnitScaling cpus;
        public ValueObject dlmsObject;
        public List<ChargeTableRow> chargeTable;
    }
}
