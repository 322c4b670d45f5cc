/*
 * Holds the address of one meter attribute: OBIS text, class id, attribute index, and optional XML
 * describing its structure.
 */
using BLL;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    public class AnyStructClass : BaseClass
    {
        //属性
        public ushort Classid;
        public byte AttrIndex;
        public string name;
        public string OBIS;
        public string StructInfoXml { get; set; }

        public EN_ShowType ShowType = EN_ShowType.ST_Read;
        //构造方法

        public AnyStructClass() { }
        /// <summary>
        /// When omitted, classid defaults to 1 and attrindex to 2.
        /// </summary>
        public AnyStructClass(string obis, string _name, string structInfo = null, ushort classid = 1, byte attrindex = 2)
        {
            this.OBIS = obis;
            // Keeps the text form in OBIS and the converted form in the inherited oBis.
            this.oBis = Common.Common.OBISCode2Hex(obis);
            this.name = _name;
            this.Classid = classid;
            this.AttrIndex = attrindex;
            this.StructInfoXml = structInfo;
        }

    }
}
