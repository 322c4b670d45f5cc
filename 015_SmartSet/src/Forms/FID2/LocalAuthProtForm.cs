using BLL;

namespace SmartSet.Forms.FID2
{
    public class LocalAuthProtForm : FID2StructForm
    {
        private readonly LocalAuthProtClass localAuthProt;

        public LocalAuthProtForm(LocalAuthProtClass localAuthProtClass, DLMSOperator dlmsOper)
            : base("Local Authentication protection", new[] { "Failed_Attempts", "Lockout_Time" },
                  () => localAuthProtClass.ReadLocalAuthPort(dlmsOper), () => localAuthProtClass.SetLocalAuthPort(dlmsOper))
        {
            localAuthProt = localAuthProtClass;
        }

        protected override void ShowValues()
        {
            boxes[0].Text = localAuthProt.localauth.FailedAttempts.ToString();
            boxes[1].Text = localAuthProt.localauth.LockedoutTime.ToString();
        }

        protected override bool TakeValues()
        {
            return Take(0, out localAuthProt.localauth.FailedAttempts) && Take(1, out localAuthProt.localauth.LockedoutTime);
        }
    }
}
