// The meter stand-in's side of one association: AARQ/AARE, GET (normal, with list, in blocks), SET (normal, in blocks),
// ACTION and RLRQ/RLRE, each APDU decoded and encoded by the Cosem.dll codec.
using System;
using System.IO;
using System.Linq;
using System.Xml;

namespace MeterStandIn
{
    class Session
    {
        static readonly string[] Supported = { "BlockTransferWithGet", "BlockTransferWithSet", "MultipleReferences", "Get", "Set", "SelectiveAccess", "Action" };
        readonly Meter meter;
        readonly int maxPdu;
        bool associated;
        int maxSend;
        byte[] getPending;
        int getBlock, getPos;
        MemoryStream setData;
        XmlElement setDescriptor;
        int setBlock;

        public Session(Meter meter, int maxPdu)
        {
            this.meter = meter;
            this.maxPdu = maxPdu;
        }

        static string V(string name, string hex) { return Meter.V(name, hex); }
        static string Val(XmlElement parent, string name) { return ((XmlElement)parent[name]).GetAttribute("Value"); }
        static int Num(XmlElement parent, string name) { return Convert.ToInt32(Val(parent, name), 16); }

        /// <summary>The answer to one APDU; a request the stand-in trips over gets an exception-response (other reason).</summary>
        public byte[] Reply(byte[] apdu)
        {
            try { return Handle(apdu); }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                return Exception("02", "03");
            }
        }

        byte[] Handle(byte[] apdu)
        {
            if (apdu.Length >= 2 && apdu[0] == 0x1B) return apdu.Take(2).ToArray(); // a concentrator's unregister (1B 00: all meters), acknowledged as sent
            XmlElement req;
            try { req = Codec.ToXml(apdu); }
            catch (FormatException) { return Exception("02", "02"); } // service-unknown / service-not-supported
            if (req.Name == "AssociationRequest") return Codec.ToPdu(Associate(req));
            if (req.Name == "ReleaseRequest")
            {
                associated = false;
                return Codec.ToPdu("<ReleaseResponse>" + V("Reason", "00") + "</ReleaseResponse>");
            }
            if (!associated || !(req.Name == "GetRequest" || req.Name == "SetRequest" || req.Name == "ActionRequest"))
                return Exception(associated ? "02" : "01", associated ? "02" : "01");
            XmlElement body = (XmlElement)req.FirstChild;
            string wrap = "<" + req.Name.Replace("Request", "Response") + ">{0}</" + req.Name.Replace("Request", "Response") + ">";
            string iid = V("InvokeIdAndPriority", Val(body, "InvokeIdAndPriority")), answer;
            switch (body.Name)
            {
                case "GetRequestNormal":
                    string data;
                    try { data = "<Data>" + meter.Get(Num(body["AttributeDescriptor"], "ClassId"), Val(body["AttributeDescriptor"], "InstanceId"),
                        Num(body["AttributeDescriptor"], "AttributeId"), body["AccessSelection"]) + "</Data>"; }
                    catch (AccessError e) { data = V("DataAccessError", e.Message); }
                    return GetAnswer(string.Format(wrap, "<GetResponseNormal>" + iid + "<Result>" + data + "</Result></GetResponseNormal>"), 4, iid, wrap);
                case "GetRequestWithList":
                    string results = string.Concat(body["AttributeDescriptorList"].ChildNodes.Cast<XmlElement>().Select(d =>
                    {
                        XmlElement a = d["AttributeDescriptor"];
                        try { return "<Data>" + meter.Get(Num(a, "ClassId"), Val(a, "InstanceId"), Num(a, "AttributeId"), d["AccessSelection"]) + "</Data>"; }
                        catch (AccessError e) { return V("DataAccessError", e.Message); }
                    }));
                    return GetAnswer(string.Format(wrap, "<GetResponseWithList>" + iid + "<Result>" + results + "</Result></GetResponseWithList>"), 3, iid, wrap);
                case "GetRequestForNextDataBlock":
                    if (getPending == null) return Codec.ToPdu(string.Format(wrap, Block(iid, true, Num(body, "BlockNumber"), V("DataAccessResult", "NoLongGetInProgress"))));
                    if (Num(body, "BlockNumber") != getBlock)
                    {
                        getPending = null;
                        return Codec.ToPdu(string.Format(wrap, Block(iid, true, Num(body, "BlockNumber"), V("DataAccessResult", "DataBlockNumberInvalid"))));
                    }
                    return NextBlock(iid, wrap);
                case "SetRequestNormal":
                    answer = meter.Set(Num(body["AttributeDescriptor"], "ClassId"), Val(body["AttributeDescriptor"], "InstanceId"),
                        Num(body["AttributeDescriptor"], "AttributeId"), body["Value"].FirstChild.OuterXml);
                    return Codec.ToPdu(string.Format(wrap, "<SetResponseNormal>" + iid + V("Result", answer) + "</SetResponseNormal>"));
                case "SetRequestWithFirstDataBlock":
                case "SetRequestWithDataBlock":
                    XmlElement block = body["DataBlock"];
                    if (body.Name == "SetRequestWithFirstDataBlock")
                    {
                        setData = new MemoryStream();
                        setDescriptor = body["AttributeDescriptor"];
                        setBlock = 0;
                    }
                    if (setData == null || Num(block, "BlockNumber") != setBlock + 1)
                    {
                        setData = null;
                        return Codec.ToPdu(string.Format(wrap, "<SetResponseForLastDataBlock>" + iid + V("Result", setDescriptor == null ? "NoLongSetInProgress" : "DataBlockNumberInvalid")
                            + V("BlockNumber", Val(block, "BlockNumber")) + "</SetResponseForLastDataBlock>"));
                    }
                    byte[] part = Codec.Bytes(Val(block, "RawData"));
                    setData.Write(part, 0, part.Length);
                    setBlock++;
                    if (Num(block, "LastBlock") == 0)
                        return Codec.ToPdu(string.Format(wrap, "<SetResponseForDataBlock>" + iid + V("BlockNumber", setBlock.ToString("X8")) + "</SetResponseForDataBlock>"));
                    try
                    {
                        answer = meter.Set(Num(setDescriptor, "ClassId"), Val(setDescriptor, "InstanceId"), Num(setDescriptor, "AttributeId"), Codec.DataXml(setData.ToArray()));
                    }
                    catch (FormatException) { answer = "TypeUnmatched"; }
                    setData = null;
                    return Codec.ToPdu(string.Format(wrap, "<SetResponseForLastDataBlock>" + iid + V("Result", answer) + V("BlockNumber", setBlock.ToString("X8")) + "</SetResponseForLastDataBlock>"));
                case "ActionRequestNormal":
                    XmlElement m = body["MethodDescriptor"], p = body["MethodInvocationParameters"];
                    answer = meter.Action(Num(m, "ClassId"), Val(m, "InstanceId"), Num(m, "MethodId"), p == null ? null : (XmlElement)p.FirstChild);
                    return Codec.ToPdu(string.Format(wrap, "<ActionResponseNormal>" + iid + V("Result", answer) + "</ActionResponseNormal>"));
            }
            return Exception("02", "02");
        }

        static byte[] Exception(string state, string service)
        {
            return Codec.ToPdu("<ExceptionResponse>" + V("StateError", state) + V("ServiceError", service) + "</ExceptionResponse>");
        }

        /// <summary>The answer as it is, or, when longer than the client takes, its data (after the head bytes) in blocks.</summary>
        byte[] GetAnswer(string xml, int head, string iid, string wrap)
        {
            byte[] pdu = Codec.ToPdu(xml);
            if (pdu.Length <= maxSend) return pdu;
            getPending = pdu.Skip(head).ToArray();
            getBlock = getPos = 0;
            return NextBlock(iid, wrap);
        }

        byte[] NextBlock(string iid, string wrap)
        {
            int size = Math.Min(maxSend - 16, getPending.Length - getPos);
            string raw = Codec.Hex(getPending, getPos, size);
            getPos += size;
            getBlock++;
            bool last = getPos == getPending.Length;
            if (last) getPending = null;
            return Codec.ToPdu(string.Format(wrap, Block(iid, last, getBlock, V("RawData", raw))));
        }

        static string Block(string iid, bool last, int number, string result)
        {
            return "<GetResponsewithDataBlock>" + iid + "<Result>" + V("LastBlock", last ? "01" : "00") + V("BlockNumber", number.ToString("X8"))
                + "<Result>" + result + "</Result></Result></GetResponsewithDataBlock>";
        }

        /// <summary>AARQ -> AARE: logical name referencing, no security or low level security with the meter's password.</summary>
        string Associate(XmlElement aarq)
        {
            string context = Val(aarq, "ApplicationContextName"), mechanism = aarq["MechanismName"] == null ? "NO_SECURITY" : Val(aarq, "MechanismName");
            XmlElement init = aarq["InitiateRequest"];
            string diagnostic = "00";
            if (context != "LN" || init == null) diagnostic = "02"; // application-context-name not supported
            else if (mechanism == "LOW_SECURITY")
            {
                string given = aarq["CallingAuthenticationValue"] == null ? null : Val(aarq, "CallingAuthenticationValue");
                if (given == null) diagnostic = "0E"; // authentication-required
                else if (given != Codec.Hex(System.Text.Encoding.ASCII.GetBytes(meter.Password), 0, meter.Password.Length)) diagnostic = "0D"; // authentication-failure
            }
            else if (mechanism != "NO_SECURITY") diagnostic = "0B"; // authentication-mechanism-name not recognised
            associated = diagnostic == "00";
            string aare = "<AssociationResponse>" + V("ApplicationContextName", context) + V("AssociationResult", associated ? "00" : "01")
                + "<ResultSourceDiagnostic>" + V("AcseServiceUser", diagnostic) + "</ResultSourceDiagnostic>";
            if (associated)
            {
                maxSend = Math.Min(Convert.ToInt32(Val(init, "ProposedMaxPduSize"), 16), maxPdu);
                aare += "<InitiateResponse>" + V("NegotiatedDlmsVersionNumber", "06") + "<NegotiatedConformance>"
                    + string.Concat(init["ProposedConformance"].ChildNodes.Cast<XmlElement>().Where(b => Supported.Contains(b.GetAttribute("Name"))).Select(b => b.OuterXml))
                    + "</NegotiatedConformance>" + V("NegotiatedMaxPduSize", maxPdu.ToString("X4")) + V("VaaName", "0007") + "</InitiateResponse>";
            }
            return aare + "</AssociationResponse>";
        }
    }
}
