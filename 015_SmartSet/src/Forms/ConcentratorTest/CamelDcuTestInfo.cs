namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Result row of one meter in the concentrator test: items read, serial number, the PC's and
    /// the meter's clock, when it was read, the four quadrant energies and a note.
    /// </summary>
    public class CamelDcuTestInfo
    {
        public string sapid = "";
        public string successrate = "";
        public string serialNo = "";
        public string nowclock = "";
        public string dcClock = "";
        public string datetime = "";
        public string activeQIQIV = "";
        public string activeQIIQIII = "";
        public string reactiveQIQII = "";
        public string reactiveQIIIQIV = "";
        public string tip = "";
    }
}
