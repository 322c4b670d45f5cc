/*
 * Callback signature that takes a meter number string and returns nothing.
 */
namespace SmartSet
{
    public delegate void DelegateConnectMeter(string meterno);
}
