/*
 * Keeps one shared XML document at Help\HelpDocument.xml under the application base directory. If
 * the file is absent, it is first created with an empty HelpDocument root. The static XmlDocument
 * is built once and reloaded from disk by GetXmlDocument. Save writes it back, so GetXmlDocument
 * must run first while xmlDoc is still null.
 */
using System;
using System.Xml;
using System.IO;
namespace DbUtility
{
    public class DbHelperXml
    {
        public DbHelperXml()
        { }

        //获得数据库路径
        protected static string connectionString = AppDomain.CurrentDomain.BaseDirectory + "Help\\HelpDocument.xml";
        protected static XmlDocument xmlDoc =null;
        public static bool ExistedDoc()
	    {
		    if(File.Exists(connectionString))
			    return true;
		    else return false;
	    }
        public static void CreateDoc()
	    {
			if(!ExistedDoc())
            {
		        XmlTextWriter myXmlTextWriter=new XmlTextWriter(connectionString, null);
                myXmlTextWriter.WriteStartDocument();
                //根节点
                myXmlTextWriter.WriteStartElement("HelpDocument");
                myXmlTextWriter.WriteEndElement();
                myXmlTextWriter.WriteEndDocument();
                myXmlTextWriter.Flush();         
                myXmlTextWriter.Close();	
            }	
	    }
        public static XmlDocument GetXmlDocument()
	    {
	        if(xmlDoc==null)
	        {	
		      xmlDoc=new XmlDocument();
		      xmlDoc.XmlResolver = null;
		      CreateDoc();
            }
             // Reloading happens on every call, so any in-memory edits that were not saved are
             // replaced by the file's contents.
             xmlDoc.Load(connectionString);
			 return xmlDoc;
 	    }
        public static void Save()
        {
            xmlDoc.Save(connectionString); 
        }
     }
}
