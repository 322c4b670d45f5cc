using System.Xml;

namespace Melsazo.DLMS
{
    public partial class ProtocolManager
    {
        /// <summary>
        /// Sets the Qty (length information) of each element in a response to the number of
        /// elements it really holds, written as 4 hex digits.
        /// </summary>
        private string ResetTheResponseInfoByLenthInformation(string responseXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(responseXml);
            foreach (XmlElement element in doc.SelectNodes("//*[@Qty]"))
            {
                int count = 0;
                foreach (XmlNode child in element.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element)
                        count++;
                }
                element.SetAttribute("Qty", count.ToString("X4"));
            }
            return doc.OuterXml;
        }
    }
}
