// Front-end server (FEP) stand-in: the server that the GPRS main forms' link (Melsazo.DLMS's GprsLayerFepNew and FEPWrapLayer)
// logs in to, a server that relays to other machines and is not rebuilt. Over TCP on 127.0.0.1 it answers the GD645 frames of
// that client: login 0xA1 (the 3-byte password), logout 0xA2, the query 0x2C (0x21: the device count, 0x22: the devices as
// 50-byte records), and relays each APDU frame 0x2A to the device that its logical address names, over that device's TCP
// wrapper on 127.0.0.1, and the device's answer back.
// Usage: mono MeterStandIn.exe --fep port address=devicePort [address=devicePort ...] (the devices it lists as online).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace MeterStandIn
{
    static class Fep
    {
        const string Password = "111111"; // the link's MasterPassword as Options leaves it by default

        public static int Serve(string[] args)
        {
            int port = int.Parse(args[1]);
            Dictionary<string, int> devices = args.Skip(2).ToDictionary(a => a.Substring(0, a.LastIndexOf('=')), a => int.Parse(a.Substring(a.LastIndexOf('=') + 1)));
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Front-end server stand-in listening on 127.0.0.1:" + port + " (devices: " + string.Join(", ", args.Skip(2)) + ")");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Session(client, devices)) { IsBackground = true }.Start();
            }
        }

        /// <summary>One client: frames are 68, RTUA (4), MS (2), 68, CMD, LEN (2, low byte first), DATA, CS (byte sum), 16.
        /// Answers keep the RTUA and MS and clear the command's bit 7. Each device relayed to keeps its own connection
        /// (its association) until logout or the client's end.</summary>
        static void Session(TcpClient client, Dictionary<string, int> devices)
        {
            Dictionary<string, TcpClient> links = new Dictionary<string, TcpClient>();
            bool login = false;
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte[] head = new byte[11];
                    while (Program.Read(stream, head))
                    {
                        byte[] rest = new byte[(head[10] << 8 | head[9]) + 2];
                        if (head[0] != 0x68 || head[7] != 0x68 || !Program.Read(stream, rest) || rest[rest.Length - 1] != 0x16) return;
                        byte[] data = rest.Take(rest.Length - 2).ToArray(), answer;
                        switch (head[8])
                        {
                            case 0xA1:
                                login = BitConverter.ToString(data).Replace("-", "") == Password;
                                answer = new byte[0];
                                break;
                            case 0xA2:
                                Close(links);
                                login = false;
                                answer = new byte[0];
                                break;
                            case 0x2C:
                                answer = Query(data, devices);
                                break;
                            case 0x2A:
                                answer = Relay(data, devices, links);
                                break;
                            default:
                                continue;
                        }
                        if (!login && head[8] != 0xA2) answer = null; // an unknown password, or no login yet: refused
                        byte[] frame = new byte[13 + (answer == null ? 0 : answer.Length)];
                        Array.Copy(head, frame, 8);
                        frame[8] = (byte)(answer == null ? 0xC0 | head[8] : head[8] & 0x7F);
                        frame[9] = (byte)(frame.Length - 13);
                        frame[10] = (byte)((frame.Length - 13) >> 8);
                        if (answer != null) answer.CopyTo(frame, 11);
                        frame[frame.Length - 2] = (byte)frame.Take(frame.Length - 2).Sum(b => b);
                        frame[frame.Length - 1] = 0x16;
                        stream.Write(frame, 0, frame.Length);
                    }
                }
                catch (IOException) { }
                finally { Close(links); }
            }
        }

        /// <summary>0x21: the count of devices; 0x22: 6 header bytes (the query's two, then four the client skips), the count (2, low
        /// byte first) and a 50-byte record a device: address (32, ASCII, NUL-padded), IP (4), port (2), last login and last
        /// receive time (6 each: year-2000, month, day, hour, minute, second).</summary>
        static byte[] Query(byte[] data, Dictionary<string, int> devices)
        {
            MemoryStream answer = new MemoryStream();
            answer.Write(data, 0, 2);
            if (data[0] == 0x22) answer.Write(new byte[4], 0, 4);
            answer.WriteByte((byte)devices.Count);
            answer.WriteByte((byte)(devices.Count >> 8));
            if (data[0] != 0x22) return answer.ToArray();
            DateTime now = DateTime.Now;
            byte[] time = { (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day, (byte)now.Hour, (byte)now.Minute, (byte)now.Second };
            foreach (KeyValuePair<string, int> device in devices)
            {
                byte[] record = new byte[50];
                Encoding.ASCII.GetBytes(device.Key).CopyTo(record, 0);
                new byte[] { 127, 0, 0, 1, (byte)(device.Value >> 8), (byte)device.Value }.CopyTo(record, 32);
                time.CopyTo(record, 38);
                time.CopyTo(record, 44);
                answer.Write(record, 0, 50);
            }
            return answer.ToArray();
        }

        /// <summary>DATA: 40 7A, the logical address (32 bytes: the device address in ASCII, NUL-padded), the wrapper header (8) and the
        /// APDU. The answer is the same 34 bytes, then the device's wrapper frame; a device it does not list, or one that does
        /// not answer, gives the 34 bytes alone.</summary>
        static byte[] Relay(byte[] data, Dictionary<string, int> devices, Dictionary<string, TcpClient> links)
        {
            string address = Encoding.ASCII.GetString(data, 2, 32).TrimEnd('\0');
            byte[] prefix = data.Take(34).ToArray();
            int port;
            if (data[0] != 0x40 || !devices.TryGetValue(address, out port)) return prefix;
            try
            {
                TcpClient link;
                if (!links.TryGetValue(address, out link)) links[address] = link = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 30000 };
                NetworkStream device = link.GetStream();
                device.Write(data, 34, data.Length - 34);
                byte[] head = new byte[8];
                if (!Program.Read(device, head)) throw new IOException("the device closed its link");
                byte[] apdu = new byte[head[6] << 8 | head[7]];
                if (!Program.Read(device, apdu)) throw new IOException("the device closed its link");
                return prefix.Concat(head).Concat(apdu).ToArray();
            }
            catch (Exception e) when (e is IOException || e is SocketException)
            {
                Console.Error.WriteLine(address + ": " + e.Message);
                if (links.ContainsKey(address)) links[address].Close();
                links.Remove(address);
                return prefix;
            }
        }

        static void Close(Dictionary<string, TcpClient> links)
        {
            foreach (TcpClient link in links.Values) link.Close();
            links.Clear();
        }
    }
}
