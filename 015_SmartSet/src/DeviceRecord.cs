namespace SmartSet
{
    /// <summary>
    /// One meter row of the database (tb_Meter), as AccessDB.GetMeters gives it.
    /// </summary>
    public class DeviceRecord
    {
        public int iD;
        public string deviceNo;
        public string accountNo;
        public string address;
        public string name;
        public int concentratorID;
        public int areaID;
        public EN_DeviceType deviceType;
        public int sapId;
        public string lowerAddr;
        public string ipAddr;
        public string port;
        public byte remoteConnType;
    }

    /// <summary>
    /// One unit of tb_unit_definition: its DLMS enum id and its notation.
    /// </summary>
    public struct Struct_Unit
    {
        public int UnitId;
        public string UnitName;
    }
}
