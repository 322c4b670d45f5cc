using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// The Mars association secrets window, opened with the meter first.
    /// </summary>
    public class MarsSecretForm : AssociationLN_SetKey3_MarsForm
    {
        public MarsSecretForm(MeterClass meter, DLMSOperator dlms)
            : base(dlms, meter)
        {
        }
    }
}
