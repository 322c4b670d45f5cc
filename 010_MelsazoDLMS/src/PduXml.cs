namespace Melsazo.DLMS
{
    /// <summary>
    /// Turns a COSEM PDU given as hex text into the XML the codec makes of it.
    /// </summary>
    public static class PduXml
    {
        /// <summary>
        /// The XML of the PDU (spaces in the hex are ignored); empty when the codec can't parse it.
        /// </summary>
        public static string PhasePdu2xml(string cosemPdu)
        {
            PduXmlProcessor processor = PduXmlProcessor.CreateProcessorFromCosemPduString(cosemPdu);
            processor.ParseCosemPduString();
            return processor.XmlString ?? "";
        }
    }
}
