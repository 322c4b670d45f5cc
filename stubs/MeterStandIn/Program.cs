// Meter stand-in: a DLMS/COSEM meter (server) over the TCP wrapper of IEC 62056-47 on 127.0.0.1, or over HDLC on a pty, for SmartSet's meter jobs.
// Usage: mono MeterStandIn.exe [port (4059) | --hdlc] [settings file (MeterStandIn.ini beside the exe)]; its objects come from
// MeterStandIn.xml beside the exe.
using System;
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
            bool hdlc = args.Length > 0 && args[0] == "--hdlc";
            int port = args.Length > 0 && !hdlc ? int.Parse(args[0]) : 4059;
            string settings = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.ini");
            var values = File.ReadAllLines(settings).Where(l => l.Contains('=') && !l.TrimStart().StartsWith(";"))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')).Trim(), l => l.Substring(l.IndexOf('=') + 1).Trim());
            XmlDocument data = new XmlDocument();
            data.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MeterStandIn.xml"));
            Meter meter = new Meter(values["LlsPassword"], data.DocumentElement);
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
                new Thread(() => Serve(client, new Session(meter, maxPdu))) { IsBackground = true }.Start();
            }
        }

        /// <summary>Wrapper frames: version 0001, source wPort, destination wPort, length, then the APDU; answers go back with the wPorts swapped.</summary>
        static void Serve(TcpClient client, Session session)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte[] head = new byte[8];
                while (Read(stream, head))
                {
                    byte[] apdu = new byte[head[6] << 8 | head[7]];
                    if ((head[0] << 8 | head[1]) != 1 || !Read(stream, apdu)) return;
                    byte[] answer = session.Reply(apdu);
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

        static bool Read(Stream stream, byte[] buffer)
        {
            for (int got = 0, n; got < buffer.Length; got += n)
                if ((n = stream.Read(buffer, got, buffer.Length - got)) <= 0) return false;
            return true;
        }
    }
}
