/*
 * Couples an OBIS code string with its description text.
 */
namespace SmartSet.Forms.CGI
{
    public struct ProfileTye
    {
        public string OBIS;
        public string Description;
    }
}
