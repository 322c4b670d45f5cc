namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Tally of one meter (sap id) and one read item in one hour slot: suc and total count the
    /// slot, suc_all and total_all the whole run; strValue is the last value read.
    /// </summary>
    public class CountInfo
    {
        public string sapid = "";
        public string segTime = "";
        public string strObis = "";
        public string strValue = "";
        public int suc;
        public int total;
        public int suc_all;
        public int total_all;
    }
}
