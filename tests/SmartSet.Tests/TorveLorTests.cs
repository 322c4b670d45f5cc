using System.Windows.Forms;
using System.Xml;
using TorveLor;
using Xunit;

namespace SmartSet.Tests
{
    public class TorveLorTests
    {
        private static XmlElement ScriptWithSPPASerialNumber(ProgramScriptControl panel, string value)
        {
            ((CheckBox)panel.Controls.Find("ck_SPPASerialNumber", true)[0]).Checked = true;
            panel.Controls.Find("tb_SPPASerialNumber", true)[0].Text = value;
            return panel.GetScriptElement(new XmlDocument());
        }

        [Fact]
        public void ProgramScriptSetsTheTickedValueAndAuditScriptChecksIt()
        {
            XmlElement program = ScriptWithSPPASerialNumber(new ProgramScriptControl(), "0102");
            Assert.Equal("ProgramScript", program.Name);
            Assert.Equal("1", program.SelectSingleNode("DLMSCOSEM/DlmsDeviceOperations/@Length").Value);
            XmlNode pdu = program.SelectSingleNode("DLMSCOSEM/DlmsDeviceOperations/CosemPDU");
            Assert.Equal("0.0.96.1.2.255", pdu.SelectSingleNode("Set-Request-Normal/@LogicalName").Value);
            // An octet string: tag 09, length 2, the bytes.
            Assert.Equal("09020102", pdu.SelectSingleNode("Set-Request-Normal/Value").InnerText);

            XmlElement audit = ScriptWithSPPASerialNumber(new AuditSptControl(), "0102");
            Assert.Equal("AuditScript", audit.Name);
            pdu = audit.SelectSingleNode("DLMSCOSEM/DlmsDeviceOperations/CosemPDU");
            Assert.Equal("0.0.96.1.2.255", pdu.SelectSingleNode("Get-Request-Normal/@LogicalName").Value);
            Assert.Equal("MatchData", pdu.SelectSingleNode("Validate/@Mode").Value);
            Assert.Equal("09020102", pdu.SelectSingleNode("Validate/Value").InnerText);
        }

        [Fact]
        public void CompatibilityScriptMatchesTheTypedMeterSerialNumber()
        {
            // As Main3 shows it: the match box is a plain text box (Simple), and the designer leaves "MPA34LT" as its value.
            CompatibilityScriptControl serial = new CompatibilityScriptControl();
            serial.cb_dataformatch.DropDownStyle = ComboBoxStyle.Simple;
            serial.MatchData = "MPA34LT";
            serial.CosemPdu = new TorveLor.ClassLib.CosemPduClass("0.0.96.1.0.255", "1", "2", BLL.TallenorXml.DataType.OctetString, "Meter Serial Number");
            serial.cb_dataformatch.Text = "123456789";
            // An octet string of the typed characters: tag 09, length 9, one byte a character.
            Assert.Equal("0909313233343536373839", serial.CosemPdu.sData);
        }
    }
}
