/*
 * Callback signature that delivers one DemandEntity to its handler.
 */
using BLL;

namespace SmartSet.Forms.Read
{
    public delegate void DelegateDemandValues(DemandEntity demandEntity);
}
