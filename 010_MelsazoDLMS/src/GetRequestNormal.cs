/*
 * Abstract base that holds the class id, OBIS string, attribute id and method id of one object as
 * plain get/set properties, for subclasses that build XML through XmlProcessor's CreateXml.
 */
namespace Melsazo.DLMS
{
    internal abstract class GetRequestNormal : XmlProcessor
    {
        public ushort Classid
        {
            get { return classid; }
            set { classid = value; }
        }

        public string Obis
        {
            get { return obis; }
            set { obis = value; }
        }

        public byte Attributeid
        {
            get { return attributeid; }
            set { attributeid = value; }
        }

        public byte Methodid
        {
            get { return methodid; }
            set { methodid = value; }
        }


        #region protected variable
        protected ushort classid;
        /// <summary>
        /// Starts as an empty string, so Obis is not null unless a caller sets it so.
        /// </summary>
        protected string obis = "";
        protected byte attributeid, methodid;
        #endregion
    }
}
