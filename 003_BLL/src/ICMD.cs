/*
 * Contract for commands that can both read and set their values.
 */
namespace BLL
{
    public interface ICMD
    {
        void Read();
        void Set();
    }
}
