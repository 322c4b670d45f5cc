/*
 * Five actions, from Read at zero to Load at four.
 */
namespace SmartSet
{
    public enum MultiBatchFormMessage
    {
        Read,
        Set,
        Export,
        Import ,
        Load
    }
}
