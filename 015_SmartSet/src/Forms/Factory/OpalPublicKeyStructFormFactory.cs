/*
 * Creates an OpalPublicKeyStructForm with the operator first and the object cast to
 * OpalPublicKeyStructClass second; wrong types throw.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class OpalPublicKeyStructFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.OpalPublicKeyStructForm(dlmsoper, (OpalPublicKeyStructClass)baseclass);
        }
    }
}
