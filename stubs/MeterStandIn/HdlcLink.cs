// The meter stand-in's HDLC link (IEC 62056-46) on a pty, with the IEC 62056-21 mode E opening: SNRM/UA with parameter
// negotiation, I-frames with segmentation both ways, RR, DISC/UA (DM when no link), the APDUs handed to a Session.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace MeterStandIn
{
    class HdlcLink
    {
        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);

        const int ReadWriteNoTty = 0x102; // O_RDWR | O_NOCTTY
        readonly int fd;
        readonly Func<Session> newSession;
        public readonly string SlavePath;
        byte[] client, server; // addresses as the client's frames carry them
        Session session;
        int vs, vr, maxSend;
        readonly List<byte> received = new List<byte>();
        readonly Queue<byte[]> toSend = new Queue<byte[]>();

        public HdlcLink(Func<Session> newSession)
        {
            this.newSession = newSession;
            fd = posix_openpt(ReadWriteNoTty);
            if (fd < 0 || grantpt(fd) != 0 || unlockpt(fd) != 0) throw new IOException("no pty");
            SlavePath = Marshal.PtrToStringAnsi(ptsname(fd));
            // The stand-in holds the slave open in raw mode, so the pty stays up between the clients that open it.
            int slave = open(SlavePath, ReadWriteNoTty);
            byte[] termios = new byte[256];
            if (slave < 0 || tcgetattr(slave, termios) != 0) throw new IOException("pty slave");
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
        }

        byte ReadByte()
        {
            byte[] b = new byte[1];
            while ((long)read(fd, b, (IntPtr)1) != 1) Thread.Sleep(20);
            return b[0];
        }

        void Write(byte[] b)
        {
            write(fd, b, (IntPtr)b.Length);
        }

        static ushort Fcs(byte[] b, int offset, int count)
        {
            int crc = 0xFFFF;
            for (int i = offset; i < offset + count; i++)
            {
                crc ^= b[i];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0x8408 : crc >> 1;
            }
            return (ushort)~crc;
        }

        static byte[] Address(byte[] frame, ref int at)
        {
            int start = at;
            while ((frame[at++] & 1) == 0 && at < frame.Length) { }
            return frame.Skip(start).Take(at - start).ToArray();
        }

        public void Serve()
        {
            while (true)
            {
                byte first = ReadByte();
                if (first == (byte)'/') { Opening(); continue; }
                if (first != 0x7E) continue;
                byte f0 = ReadByte();
                if (f0 == 0x7E) f0 = ReadByte();
                if ((f0 & 0xF0) != 0xA0) continue;
                byte f1 = ReadByte();
                byte[] frame = new byte[(f0 & 7) << 8 | f1];
                if (frame.Length < 7) continue;
                frame[0] = f0;
                frame[1] = f1;
                for (int i = 2; i < frame.Length; i++) frame[i] = ReadByte();
                if (Fcs(frame, 0, frame.Length - 2) != (frame[frame.Length - 2] | frame[frame.Length - 1] << 8)) continue;
                int at = 2;
                byte[] to = Address(frame, ref at), from = Address(frame, ref at);
                int control = frame[at++];
                byte[] info = frame.Length - at > 2 ? frame.Skip(at + 2).Take(frame.Length - at - 4).ToArray() : new byte[0];
                Answer(to, from, control, info, (f0 & 0x08) != 0);
            }
        }

        /// <summary>IEC 62056-21 sign-on "/?address!": identify at 9600 with the mode E (HDLC) protocol, then take the acknowledgement.</summary>
        void Opening()
        {
            while (ReadByte() != '\n') { }
            Write(Encoding.ASCII.GetBytes("/STD5\\2STANDIN\r\n"));
            while (ReadByte() != '\n') { }
        }

        void Answer(byte[] to, byte[] from, int control, byte[] info, bool segmented)
        {
            int kind = control & 0xEF; // without the poll/final bit
            if (kind == 0x83) // SNRM
            {
                server = to;
                client = from;
                vs = vr = 0;
                received.Clear();
                toSend.Clear();
                int clientTakes = Parameter(info, 0x06, 128), clientSends = Parameter(info, 0x05, 128);
                maxSend = Math.Min(clientTakes, 128);
                session = newSession();
                Send(0x73, new byte[] { 0x81, 0x80, 0x0E, 0x05, 0x01, (byte)maxSend, 0x06, 0x01, (byte)Math.Min(clientSends, 128),
                    0x07, 0x01, 0x01, 0x08, 0x01, 0x01 }, false);
            }
            else if (session == null || !to.SequenceEqual(server) || !from.SequenceEqual(client))
            {
                if (kind != 0x43 || session == null) Send(0x1F, null, false, to, from); // DM
            }
            else if (kind == 0x43) // DISC
            {
                Send(0x73, null, false);
                session = null;
            }
            else if ((control & 1) == 0) // I-frame
            {
                if ((control >> 1 & 7) != vr) { Send(0x11 | vr << 5, null, false); return; }
                vr = (vr + 1) & 7;
                received.AddRange(info);
                if (segmented) { Send(0x11 | vr << 5, null, false); return; }
                byte[] apdu = received.Skip(3).ToArray(); // after the LLC bytes E6 E6 00
                received.Clear();
                byte[] answer = new byte[] { 0xE6, 0xE7, 0x00 }.Concat(session.Reply(apdu)).ToArray();
                for (int i = 0; i < answer.Length; i += maxSend) toSend.Enqueue(answer.Skip(i).Take(maxSend).ToArray());
                SendNext();
            }
            else if ((control & 0x0F) == 0x01) // RR: the next segment, if any
            {
                if (toSend.Count > 0) SendNext();
                else Send(0x11 | vr << 5, null, false);
            }
        }

        void SendNext()
        {
            byte[] part = toSend.Dequeue();
            Send(vr << 5 | 0x10 | vs << 1, part, toSend.Count > 0);
            vs = (vs + 1) & 7;
        }

        static int Parameter(byte[] info, int id, int fallback)
        {
            for (int i = 3; i + 1 < info.Length; i += 2 + info[i + 1])
                if (info[i] == id) return info.Skip(i + 2).Take(info[i + 1]).Aggregate(0, (v, b) => v << 8 | b);
            return fallback;
        }

        void Send(int control, byte[] info, bool segmented, byte[] to = null, byte[] from = null)
        {
            to = to ?? client;
            from = from ?? server;
            List<byte> f = new List<byte> { 0, 0 };
            f.AddRange(to);
            f.AddRange(from);
            f.Add((byte)control);
            int length = f.Count + 2 + (info != null && info.Length > 0 ? info.Length + 2 : 0);
            f[0] = (byte)(0xA0 | (segmented ? 0x08 : 0) | length >> 8);
            f[1] = (byte)length;
            if (info != null && info.Length > 0)
            {
                ushort hcs = Fcs(f.ToArray(), 0, f.Count);
                f.Add((byte)hcs);
                f.Add((byte)(hcs >> 8));
                f.AddRange(info);
            }
            ushort fcs = Fcs(f.ToArray(), 0, f.Count);
            f.Add((byte)fcs);
            f.Add((byte)(fcs >> 8));
            Write(new byte[] { 0x7E }.Concat(f).Concat(new byte[] { 0x7E }).ToArray());
        }
    }
}
