namespace SmartSet.Forms.SYLETIA1004
{
    /// <summary>
    /// The user (3100) or group (3200) manager of the SYLETIA1004 main form.
    /// </summary>
    public class SYLETIA1004UserManForm : SmartSet.Forms.UserManForm
    {
        public SYLETIA1004UserManForm(int shownode)
            : base(shownode)
        {
        }
    }
}
