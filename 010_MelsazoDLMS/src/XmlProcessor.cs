/*
 * Base for request builders: subclasses implement CreateXml to fill _xmlDoc and return its text,
 * and callers may read or replace that shared document through XmlDoc.
 */
namespace Melsazo.DLMS
{
    using System.Xml;

    internal abstract class XmlProcessor
    {
        public abstract string CreateXml(bool bLLSwithCallingAPTitle = false);

		/// <summary>
		/// Gets or Sets aslo
		/// </summary>
		public XmlDocument XmlDoc
		{
			get
			{ 
				return _xmlDoc;                     
			}
			set
			{
                _xmlDoc = value;
			}
		}


        #region protected variable

        protected XmlDocument _xmlDoc = new XmlDocument();

        #endregion
    }
}
