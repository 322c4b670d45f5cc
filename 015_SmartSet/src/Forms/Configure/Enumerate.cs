namespace SmartSet.Forms.Configure
{
    /// <summary>Enumerations the scaler forms name.</summary>
    public static class Enumerate
    {
        /// <summary>DLMS units (the unit code of a register's scaler_unit).</summary>
        public enum en_Unit
        {
            Ampere = 33,
            Volt = 35
        }
    }
}
