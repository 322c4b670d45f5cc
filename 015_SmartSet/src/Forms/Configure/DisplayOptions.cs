using System;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Serializable, so renaming fields breaks previously stored data.
    /// </summary>
    [Serializable]
    public struct DisplayOptions
    {
        public string ID;
        public string Description;
        public string DecimalBit;
        public string AttributeID;
        public string UnitID;
        public string OBISLen;//add 20110623 for configure display OBISCodes
        public string OBISCode;//add 20110623 for configure display OBISCodes
    }
}
