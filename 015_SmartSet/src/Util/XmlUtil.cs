/*
 * Builds a fixed-shape XML login request from a user name and password, and turns an XML string
 * into a DataSet whose tables ReadXml infers from the markup.
 */
using System;
using System.Data;
using System.Security;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace SmartSet.Util
{
    class XmlUtil
    {
        /// <summary>
        /// Both values go through SecurityElement.Escape, so quotes, ampersands and angle brackets
        /// in them become entities and cannot end the Value attribute early; every other line is
        /// constant text.
        /// </summary>
        public static string generateUserPswXml(string user, string pws)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<KF Encrypt= \"0\" Compress=\"0\">");
            sb.AppendLine("<Operation Type=\"Req\"/>");
            sb.AppendLine("<Func Name=\"Get_Keys_From_EISP\">");
            sb.AppendLine("<IN>");
            sb.AppendLine("<EISP_Login>");
            sb.AppendLine("<User Value =\"" + SecurityElement.Escape(user) + "\"/>");
            sb.AppendLine("<PWD Value =\"" + SecurityElement.Escape(pws) + "\"/>");
            sb.AppendLine("</EISP_Login>");
            sb.AppendLine("</IN>");
            sb.AppendLine("</Func>");
            sb.AppendLine("</KF>");
            return sb.ToString();
        }

        public static DataSet CXmlToData(String strXml)
        {
            if (!String.IsNullOrEmpty(strXml))
            {
                StringReader stringReader = null;
                XmlTextReader xmlReader = null;
                try
                {
                    DataSet ds = new DataSet();
                    stringReader = new StringReader(strXml);
                    xmlReader = new XmlTextReader(stringReader);
                    // With no resolver set, external DTDs or entities that the input refers to are
                    // not fetched.
                    xmlReader.XmlResolver = null;
                    ds.ReadXml(xmlReader);
                    return ds;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // stringReader is created before xmlReader, so a non-null xmlReader means both
                    // readers need closing; if the XmlTextReader constructor threw, nothing is
                    // closed here.
                    if (xmlReader != null)
                    {
                        xmlReader.Close();
                        stringReader.Close();
                        stringReader.Dispose();
                    }
                }
            }
            // Null or empty input yields null rather than an empty DataSet, so callers have to
            // check the result.
            return null;
        }



    }
}
