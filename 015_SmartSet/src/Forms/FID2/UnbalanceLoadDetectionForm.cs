using BLL;

namespace SmartSet.Forms.FID2
{
    public class UnbalanceLoadDetectionForm : FID2StructForm
    {
        private readonly UnbalanceLoadDetectionClass unbalance;

        public UnbalanceLoadDetectionForm(UnbalanceLoadDetectionClass unbalanceClass, DLMSOperator dlmsOper)
            : base("Unbalance Load Detection", new[] { "Minimum current(A)", "Unbalance_Threshold(%)" },
                  () => unbalanceClass.ReadUnbalanceLoadDetection(dlmsOper), () => unbalanceClass.SetUnbalanceLoadDetection(dlmsOper))
        {
            unbalance = unbalanceClass;
        }

        protected override void ShowValues()
        {
            boxes[0].Text = unbalance.unbanloaddection.MeterAmpere.ToString();
            boxes[1].Text = unbalance.unbanloaddection.UnbalanceThreshold.ToString();
        }

        protected override bool TakeValues()
        {
            return Take(0, out unbalance.unbanloaddection.MeterAmpere) && Take(1, out unbalance.unbanloaddection.UnbalanceThreshold);
        }
    }
}
