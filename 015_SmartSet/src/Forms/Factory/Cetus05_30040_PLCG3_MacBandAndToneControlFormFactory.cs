/*
 * Builds a Cetus05_30040_PLCG3_MacBandAndToneControlForm, passing the object cast to
 * Cetus05_30040_PLCG3_MacBandAndToneControlClass first and the operator second; wrong types throw.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class Cetus05_30040_PLCG3_MacBandAndToneControlFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new Cetus05_30040_PLCG3_MacBandAndToneControlForm(
                (Cetus05_30040_PLCG3_MacBandAndToneControlClass)baseclass, 
                dlmsoper);
        }

    }

}
