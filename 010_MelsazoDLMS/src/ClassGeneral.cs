/*
 * Performs one standalone GET: it builds GetRequest/GetRequestNormal XML by hand from a class id,
 * an instance string and an attribute id, sends it through ClassDLMS.DirectlySendAndRecvXml, and
 * reports only whether a Data element came back.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public static class ClassGeneral
    {
        public static bool GetData(ClassDLMS classDlms, ushort classID, string ObisCode, byte AttributeID, DlmsDataItem dataItem)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement xeGetreq = doc.CreateElement("GetRequest");
            XmlElement xeGetreqnormal = doc.CreateElement("GetRequestNormal");
            xeGetreq.AppendChild(xeGetreqnormal);

            XmlElement xeInvokeandpriority = doc.CreateElement("InvokeIdAndPriority");
            // The invoke byte is fixed at C1 here, whatever the association settings are.
            xeInvokeandpriority.SetAttribute("Value", "C1");
            xeGetreqnormal.AppendChild(xeInvokeandpriority);

            XmlElement xeAttrd = doc.CreateElement("AttributeDescriptor");

            XmlElement xeclassid = doc.CreateElement("ClassId");
            // Class id is written as four hex digits, so 47 becomes "002F". The attribute id is
            // written as two hex digits, so 2 becomes "02".
            xeclassid.SetAttribute("Value", classID.ToString("X4"));
            xeAttrd.AppendChild(xeclassid);

            XmlElement xeInstid = doc.CreateElement("InstanceId");
            // ObisCode is written as given, so the caller must supply it already in the form the
            // XML expects.
            xeInstid.SetAttribute("Value", ObisCode);
            xeAttrd.AppendChild(xeInstid);


            XmlElement xeAttrid = doc.CreateElement("AttributeId");
            xeAttrid.SetAttribute("Value", AttributeID.ToString("X2"));
            xeAttrd.AppendChild(xeAttrid);

            xeGetreqnormal.AppendChild(xeAttrd);

            string Getreq = xeGetreq.OuterXml;
            string recvXml = classDlms.DirectlySendAndRecvXml(Getreq);

            // Only the literal text "<Data>" counts, so an error reply returns false; the received
            // value itself is not returned.
            if (recvXml.Contains("<Data>"))
                return true;
            else return false;
        }
    }
}
