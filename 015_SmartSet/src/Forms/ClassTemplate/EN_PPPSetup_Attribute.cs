namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The attributes of the PPP setup object (class 44), by their attribute id.
    /// </summary>
    public enum EN_PPPSetup_Attribute
    {
        Attribute2_Phy_reference = 2,
        Attribute3_LCP_options = 3,
        Attribute4_IPCP_options = 4,
        Attribute5_PPP_authentication = 5,
    }
}
