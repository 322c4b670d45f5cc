/*
 * Two variants; it_CGI_0 equals zero, so unset fields hold it.
 */
namespace SmartSet
{
    public enum EN_CGIType
    {
        it_CGI_0,
        it_CGI_1
    }
}
