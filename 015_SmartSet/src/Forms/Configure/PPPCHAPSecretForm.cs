using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The PPP CHAP secret editor: the PPP setup form on the PPP setup object (class 44,
    /// 0.0.25.3.0.255) with only its CHAP login shown: the PPP authentication's CHAP user name and
    /// algorithm, read and set.
    /// </summary>
    public class PPPCHAPSecretForm : PPPSetupForm
    {
        public PPPCHAPSecretForm()
        {
        }

        public PPPCHAPSecretForm(DLMSOperator dlmsoper)
            : base(new PPPSetupClass(null, Common.Common.OBISCode2Hex("0.0.25.3.0.255")), dlmsoper, false, true)
        {
        }
    }
}
