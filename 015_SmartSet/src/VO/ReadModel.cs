using Melsazo.DLMS;

namespace SmartSet.VO
{
    /// <summary>
    /// One read parameter from the settings: name, OBIS, class id, attribute, data type and the
    /// result text.
    /// </summary>
    public class ReadModel
    {
        private string name;
        private string obis;
        private int classid;
        private int attribute;
        private RegisterType registertype;
        private string result;

        public string getName() { return name; }
        public void setName(string value) { name = value; }
        public string getObis() { return obis; }
        public void setObis(string value) { obis = value; }
        public int getClassid() { return classid; }
        public void setClassid(int value) { classid = value; }
        public int getAttribute() { return attribute; }
        public void setAttribute(int value) { attribute = value; }
        public RegisterType getRegistertype() { return registertype; }
        public void setRegistertype(RegisterType value) { registertype = value; }
        public string getResult() { return result; }
        public void setResult(string value) { result = value; }
    }
}
