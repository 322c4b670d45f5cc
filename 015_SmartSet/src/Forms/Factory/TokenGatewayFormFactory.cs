/*
 * Builds a TokenGatewayForm from the object cast to TokenGatewayClass and the operator; a
 * mismatched input type throws at the cast.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class TokenGatewayFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new TokenGatewayForm(
                (TokenGatewayClass)baseclass,
                dlmsoper);
        }

    }

}
