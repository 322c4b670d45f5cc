/*
 * Creates a DisConnectReturnForm, operator first, from the object cast to DisConnectReturnClass;
 * other BaseClass types throw.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class DisconnectReturnFormFactory : FormFactory {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.IVY.DisConnectReturnForm(dlmsoper, (SmartSet.Forms.IVY.DisConnectReturnClass)baseclass);
        }
    }
}
