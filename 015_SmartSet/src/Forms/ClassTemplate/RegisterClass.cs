using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// A register object (class 3) on the meter, by its OBIS code in hex (oBis); Reset runs its
    /// reset method, as ExtendedRegisterClass does for class 4.
    /// </summary>
    public class RegisterClass : BaseClass
    {
        public bool Reset(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            dlmsOper.GetClassDLMS.classRegister.OBISCode = this.oBis;
            return dlmsOper.GetClassDLMS.classRegister.Reset();
        }
    }
}
