/*
 * Parameterless callback signature that returns nothing to its caller.
 */
namespace SmartSet
{
    public delegate void MethodEvent(); 

}
