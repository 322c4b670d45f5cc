/*
 * Declares ShowPrgress, a parameterless callback signature with no return value.
 */
namespace SmartSet
{
    public delegate void ShowPrgress();

}
