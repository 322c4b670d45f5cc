// Meter stand-in: a DLMS/COSEM meter (server) over the TCP wrapper of IEC 62056-47 on 127.0.0.1, or over HDLC on a pty, for SmartSet's meter jobs;
// with a concentrator data file, a concentrator (DCU) and the meters of its table, each at its own server SAP.
// Usage: mono MeterStandIn.exe [port (4059) | --hdlc] [settings file (MeterStandIn.ini beside the exe)] [data file (MeterStandIn.xml
// beside the exe)]; with ConcentratorStandIn.xml it answers as a concentrator (SAP 1) and the meters of its table (their SAPs).
// With --fep it is the front-end server stand-in instead (Fep.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;

namespace MeterStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "--fep") return Fep.Serve(args); // the front-end server stand-in (Fep.cs)
            bool hdlc = args.Length > 0 && args[0] == "--hdlc";
            int port = args.Length > 0 && !hdlc ? int.Parse(args[0]) : 4059;
            string settings = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.ini");
            var values = File.ReadAllLines(settings).Where(l => l.Contains('=') && !l.TrimStart().StartsWith(";"))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
            string file = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.xml");
            // One device answers every server SAP; a <Devices> file gives a device per SAP (a concentrator and its meters).
            Dictionary<int, Meter> devices = new Dictionary<int, Meter>();
            XmlElement root = Load(file);
            foreach (XmlElement d in root.Name == "Devices" ? root.SelectNodes("Device").Cast<XmlElement>() : new[] { root })
                devices[d.HasAttribute("Sap") ? int.Parse(d.GetAttribute("Sap")) : -1] = new Meter(values["LlsPassword"],
                    d.HasAttribute("File") ? Load(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), d.GetAttribute("File"))) : d);
            Meter meter = devices.Values.First();
            int maxPdu = int.Parse(values["MaxPduSize"]);
            if (hdlc)
            {
                HdlcLink link = new HdlcLink(() => new Session(meter, maxPdu));
                Console.WriteLine("Meter stand-in (DLMS/COSEM over HDLC) on " + link.SlavePath);
                link.Serve();
                return 0;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Meter stand-in (DLMS/COSEM over the TCP wrapper) listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, devices, maxPdu)) { IsBackground = true }.Start();
            }
        }

        static XmlElement Load(string file)
        {
            XmlDocument data = new XmlDocument();
            data.Load(file);
            return data.DocumentElement;
        }

        /// <summary>Wrapper frames: version 0001, source wPort, destination wPort, length, then the APDU; answers go back with the wPorts swapped.
        /// The destination wPort (server SAP) picks the device, each with its own association; a SAP no device has gets no answer.</summary>
        static void Serve(TcpClient client, Dictionary<int, Meter> devices, int maxPdu)
        {
            Dictionary<int, Session> sessions = new Dictionary<int, Session>();
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte[] head = new byte[8];
                while (Read(stream, head))
                {
                    byte[] apdu = new byte[head[6] << 8 | head[7]];
                    if ((head[0] << 8 | head[1]) != 1 || !Read(stream, apdu)) return;
                    int sap = head[4] << 8 | head[5];
                    Meter device;
                    if (!devices.TryGetValue(sap, out device) && !devices.TryGetValue(-1, out device)) continue;
                    if (!sessions.ContainsKey(sap)) sessions[sap] = new Session(device, maxPdu);
                    byte[] answer = sessions[sap].Reply(apdu);
                    byte[] frame = new byte[8 + answer.Length];
                    frame[1] = 1;
                    frame[2] = head[4];
                    frame[3] = head[5];
                    frame[4] = head[2];
                    frame[5] = head[3];
                    frame[6] = (byte)(answer.Length >> 8);
                    frame[7] = (byte)answer.Length;
                    answer.CopyTo(frame, 8);
                    stream.Write(frame, 0, frame.Length);
                }
            }
        }

        internal static bool Read(Stream stream, byte[] buffer)
        {
            for (int got = 0, n; got < buffer.Length; got += n)
                if ((n = stream.Read(buffer, got, buffer.Length - got)) <= 0) return false;
            return true;
        }
    }
}
