namespace SmartSet.Objects
{
    /// <summary>
    /// The usetypeid under which tb_obis_definition names a profile's captured objects; the
    /// numbers are those CamelDcuLoadProfileOfMeterForm passes for the same profiles.
    /// </summary>
    public enum i_platform_profile_aurus_type_enum
    {
        dlms_null = 0,
        dlms_string = 21,
        billing_profile_month = 98
    }
}
