namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The user (3100) or group (3200) management window of the Opal-family main forms.
    /// </summary>
    public class OpalUserManForm : UserManForm
    {
        public OpalUserManForm(int shownode)
            : base(shownode)
        {
        }
    }
}
