using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Melsazo.DLMS;
using Xunit;

namespace SmartSet.Tests
{
    /// <summary>
    /// The native replacements (stubs/native): EncryptAlgorithm.dll through 010's EncryptAlgorithm, HDLC.dll and the
    /// kernel32 port calls through declarations written as HDLCAPI.cs and PhysicalAPI.cs (internal there) are.
    /// </summary>
    public class NativeCryptoHdlcTests
    {
        static byte[] Hex(string s) => Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray();

        static readonly EncryptAlgorithm Alg = new EncryptAlgorithm();

        [Fact]
        public void Aes_EcbAsTheHlsModeAndCbc_MatchFips197AndSp80038a()
        {
            // FIPS-197 C.1 through mode 4 (no IV: the HLS challenge), SP 800-38A F.2.1 through mode 1 (CBC).
            Assert.Equal("69C4E0D86A7B0430D8CDB78070B4C55A", Alg.AESEncryptData(Hex("00112233445566778899AABBCCDDEEFF"), Hex("000102030405060708090A0B0C0D0E0F"), null, 4));
            byte[] key = Hex("2B7E151628AED2A6ABF7158809CF4F3C"), iv = Hex("000102030405060708090A0B0C0D0E0F");
            Assert.Equal("7649ABAC8119B246CEE98E9B12E9197D", Alg.AESEncryptData(Hex("6BC1BEE22E409F96E93D7E117393172A"), key, iv, 1));
            Assert.Equal("6BC1BEE22E409F96E93D7E117393172A", Alg.AESDecryptData(Hex("7649ABAC8119B246CEE98E9B12E9197D"), key, iv, 1));
        }

        [Fact]
        public void Gcm_EncryptsAndDecipherHandsBackTheTag_PerTheGcmSpecTestCases()
        {
            byte[] key = Hex("FEFFE9928665731C6D6A8F9467308308"), iv = Hex("CAFEBABEFACEDBADDECAF888"), aad = Hex("FEEDFACEDEADBEEFFEEDFACEDEADBEEFABADDAD2");
            const string plain = "D9313225F88406E5A55909C5AFF5269A86A7A9531534F7DA2E4C303D8A318A721C3C0C95956809532FCF0E2449A6B525B16AEDF5AA0DE657BA637B39";
            const string cipher = "42831EC2217774244B7221B784D0D49CE3AA212F2C02A4E035C17E2329ACA12E21D514B25466931C7D8F6A5AAC84AA051BA30B396A0AAC973D58E091";
            string tag = "", backTag = "", gmac = "";
            Assert.Equal(cipher, Alg.GCMEncryptData(Hex(plain), key, iv, aad, ref tag));
            Assert.Equal("5BC94FBC3221A5DB94FAE95A", tag); // Test Case 4's tag, cut to DLMS's 12 bytes
            Assert.Equal(plain, Alg.GCMDecryptData(Hex(cipher), key, iv, aad, ref backTag));
            Assert.Equal(tag, backTag);
            // No plain text at all (GMAC, as the HLS authentication calls it): Test Case 1.
            Alg.GCMEncryptData(null, new byte[16], new byte[12], null, ref gmac);
            Assert.Equal("58E2FCCEFA7E3061367F1D57", gmac);
        }

        [Fact]
        public void Cmac_MatchesRfc4493()
        {
            byte[] mac = new byte[16];
            Marshal.Copy(Alg.AES_CMAC(Hex("6BC1BEE22E409F96E93D7E117393172A"), Hex("2B7E151628AED2A6ABF7158809CF4F3C"), 16), mac, 0, 16);
            Assert.Equal(Hex("070A16B46B4D4144F79BDD9DD04A287C"), mac);
        }

        [Fact]
        public void KeyWrap_MatchesRfc3394AndUnwrapRefusesAForgedKey()
        {
            byte[] kek = Hex("000102030405060708090A0B0C0D0E0F");
            Assert.Equal("1FA68B0A8112B447AEF34BD8FB5A7B829D3E862371D2CFE5", Alg.AESWrapData(Hex("00112233445566778899AABBCCDDEEFF"), kek, null));
            Assert.Equal("00112233445566778899AABBCCDDEEFF", Alg.AESUnwrapData(Hex("1FA68B0A8112B447AEF34BD8FB5A7B829D3E862371D2CFE5"), kek, null));
            Assert.Equal("", Alg.AESUnwrapData(Hex("1FA68B0A8112B447AEF34BD8FB5A7B829D3E862371D2CFE6"), kek, null));
        }

        [Fact]
        public void FileHeader_WritesTheHeaderStructThenTheSourceAndRefusesAMissingFolderOrSource()
        {
            // HHU_FileHeader.dll's replacement (stubs/native/hhu) through 015's AddEISPFileHeader, as TunaHistoryForm calls it.
            string source = System.IO.Path.GetTempFileName(), dest = source + ".ech";
            System.IO.File.WriteAllText(source, "ABC");
            var header = new YourNameSpace.FileHeaderAPI.HeaderStructure { FileFormat = 0x401, MainVer = 1, SubVer = 0, FlagCompression = 0, FlagEncryption = 1 };
            try
            {
                Assert.Equal(0, YourNameSpace.AddEISPFileHeader.AddFileHeaderToFile(source, dest, header));
                Assert.Equal(Hex("010401000001414243"), System.IO.File.ReadAllBytes(dest));
                Assert.Equal(1, YourNameSpace.AddEISPFileHeader.AddFileHeaderToFile(source, "/nonexistent/x.ech", header));
                Assert.Equal(2, YourNameSpace.AddEISPFileHeader.AddFileHeaderToFile(source + ".none", dest, header));
            }
            finally
            {
                System.IO.File.Delete(source);
                System.IO.File.Delete(dest);
            }
        }

        [Fact]
        public void Digests_MatchRfc1321AndFips180()
        {
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Alg.MD5Compute(Hex("616263")));
            Assert.Equal("A9993E364706816ABA3E25717850C26C9CD0D89D", Alg.SHA1Compute(Hex("616263")));
        }

        // ---- HDLC over a pty pair: the declarations of HDLCAPI.cs and PhysicalAPI.cs ----

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct THDLCErrorInfo
        {
            internal int ErrorKind;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            internal string ErrorMessage;
        }

        struct TCommPortParameters
        {
            internal int Echoing;
            internal IntPtr HCom;
        }

        struct THDLCParameters
        {
            internal ushort ClientMACAddress;
            internal int ServerAddressSize;
            internal ushort ServerUpperMACAddressValue;
            internal ushort ServerLowerMACAddressValue;
            internal int ResponseTimeout;
            internal int InterFrameTimeOut;
            internal int InactivityTimeout;
            internal int DiscToNDMTimeout;
            internal int Baud;
            internal int Parity;
            internal int OpeningUsesIEC;
            internal IntPtr SentStringCallBack;
            internal IntPtr ReceivedStringCallBack;
            internal IntPtr StateChangedCallBack;
            internal bool PollingThreadTerminate;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct TIECParameters
        {
            internal int OpeningBaud;
            internal int MaxBaud;
            internal int SwapBaudDelay;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            internal string ModeEDeviceAddress;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct TKFHDLCInstanceParameters
        {
            internal THDLCParameters HDLCParameters;
            internal TIECParameters IECParameters;
            internal TCommPortParameters CommPortParameters;
            internal IntPtr HDLCObject;
            internal IntPtr IECObject;
            internal IntPtr CommPortObject;
        }

        delegate void DataLinkStateChange(int stateCode);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_CreateInstance")]
        static extern void KFHDLC_CreateInstance(ref TKFHDLCInstanceParameters hParam);
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_DestroyInstance")]
        static extern void KFHDLC_DestroyInstance(ref TKFHDLCInstanceParameters hParam);
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_Connect")]
        static extern void KFHDLC_Connect(ref TKFHDLCInstanceParameters hParam, ref THDLCErrorInfo hErrInfo);
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_Disconnect")]
        static extern void KFHDLC_Disconnect(ref TKFHDLCInstanceParameters hParam, ref THDLCErrorInfo hErrInfo);
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_SendReceive")]
        static extern void KFHDLC_SendReceive(ref TKFHDLCInstanceParameters Instance, IntPtr OutData, int OutDataSize, ref IntPtr InData, ref THDLCErrorInfo ErrInfo);
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_BufferData")]
        static extern IntPtr KFHDLC_BufferData(IntPtr Buffer);
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_BufferSize")]
        static extern int KFHDLC_BufferSize(IntPtr Buffer);
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_BufferRelease")]
        static extern void KFHDLC_BufferRelease(ref IntPtr Buffer);
        [DllImport("kernel32.dll", EntryPoint = "CreateFile")]
        static extern IntPtr CreatePortHandle(string FileName, uint DesiredAccess, uint ShareMode, int NotUse,
            uint CreationDisposition, uint FlagsAndAttributes, int Tmp);
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", CharSet = CharSet.Auto)]
        static extern bool ClosePortHandle(IntPtr Handle);

        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int close(int fd);

        /// <summary>CRC-16 of IEC 62056-46, written here from the standard to check the library's frames.</summary>
        static ushort Crc(IList<byte> b, int from, int count)
        {
            int c = 0xFFFF;
            for (int i = from; i < from + count; i++)
            {
                c ^= b[i];
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (c >> 1) ^ 0x8408 : c >> 1;
            }
            return (ushort)~c;
        }

        /// <summary>The meter's side on the pty master: checks each frame the library sends and answers it.</summary>
        sealed class Meter
        {
            static readonly byte[] Client = { 0x21 }, Server = { 0x00, 0x02, 0x00, 0x23 }; // client 16; server 1/17 in 4 bytes
            readonly int fd;
            public Exception Error;
            public string IecRequest, IecAck;
            public byte[] Request;
            int vs, vr;

            public Meter(int fd) { this.fd = fd; }

            byte Byte()
            {
                byte[] b = new byte[1];
                for (int tries = 0; tries < 100; tries++) // a signal of the runtime may break a read off
                    if ((long)read(fd, b, (IntPtr)1) == 1) return b[0];
                throw new Exception("pty closed");
            }

            public string Line()
            {
                string s = "";
                while (!s.EndsWith("\n")) s += (char)Byte();
                return s;
            }

            public void Send(byte[] b) => write(fd, b, (IntPtr)b.Length);

            public (int ctrl, byte[] info, bool seg) Frame()
            {
                while (Byte() != 0x7E) { }
                var f = new List<byte> { 0x7E };
                byte c;
                while ((c = Byte()) == 0x7E) { }
                f.Add(c);
                int len = ((c & 7) << 8) | Byte();
                f.Add((byte)(len & 0xFF));
                while (f.Count < len + 2) f.Add(Byte());
                if ((c & 0xF0) != 0xA0 || f[len + 1] != 0x7E) throw new Exception("bad frame format");
                if (!f.Skip(3).Take(5).SequenceEqual(Server.Concat(Client))) throw new Exception("bad addresses");
                if (Crc(f, 1, len - 2) != (f[len - 1] | f[len] << 8)) throw new Exception("bad FCS");
                byte[] info = f.Skip(11).Take(len - 12).ToArray();
                if (info.Length > 0 && Crc(f, 1, 8) != (f[9] | f[10] << 8)) throw new Exception("bad HCS");
                return (f[8], info, (c & 0x08) != 0);
            }

            public void Reply(int ctrl, byte[] info, bool seg)
            {
                var f = new List<byte> { 0, 0 };
                f.AddRange(Client);
                f.AddRange(Server);
                f.Add((byte)ctrl);
                if (info.Length > 0)
                {
                    f.AddRange(new byte[2]);
                    f.AddRange(info);
                }
                f.AddRange(new byte[2]);
                f[0] = (byte)(0xA0 | (seg ? 0x08 : 0) | (f.Count >> 8));
                f[1] = (byte)f.Count;
                if (info.Length > 0)
                {
                    ushort h = Crc(f, 0, 8);
                    f[8] = (byte)h; f[9] = (byte)(h >> 8);
                }
                ushort s = Crc(f, 0, f.Count - 2);
                f[f.Count - 2] = (byte)s; f[f.Count - 1] = (byte)(s >> 8);
                Send(new byte[] { 0x7E }.Concat(f).Concat(new byte[] { 0x7E }).ToArray());
            }

            public void Run(Action<Meter> script)
            {
                try { script(this); }
                catch (Exception ex) { Error = ex; }
            }

            public void AcceptSnrm(string negotiation = "")
            {
                var snrm = Frame();
                if (snrm.ctrl != 0x93 || snrm.info[0] != 0x81) throw new Exception("SNRM expected");
                Reply(0x73, Hex(negotiation), false);
            }

            public void AcceptDisc()
            {
                (int ctrl, byte[] info, bool seg) f;
                while ((f = Frame()).ctrl == (vs << 5 | 0x11)) Reply(vr << 5 | 0x11, new byte[0], false); // answers polls
                if (f.ctrl != 0x53) throw new Exception("DISC expected");
                Reply(0x73, new byte[0], false);
            }

            public void Exchange(byte[] answer)
            {
                var req = new List<byte>();
                for (;;)
                {
                    var f = Frame();
                    if ((f.ctrl & 1) != 0 || ((f.ctrl >> 1) & 7) != vr) throw new Exception("I-frame expected");
                    if (f.info.Length > 40) throw new Exception("segment above the negotiated size");
                    vr = (vr + 1) & 7;
                    req.AddRange(f.info);
                    if (!f.seg) break;
                    Reply(vr << 5 | 0x11, new byte[0], false); // RR
                }
                Request = req.ToArray();

                byte[] all = Hex("E6E700").Concat(answer).ToArray();
                for (int pos = 0; pos < all.Length; pos += 20)
                {
                    bool seg = pos + 20 < all.Length;
                    Reply(vr << 5 | 0x10 | vs << 1, all.Skip(pos).Take(20).ToArray(), seg);
                    vs = (vs + 1) & 7;
                    if (seg && Frame().ctrl != (vs << 5 | 0x11)) throw new Exception("RR expected");
                }
            }
        }

        /// <summary>A pty pair: the library on the slave (opened through CreateFile as COM9), the meter on the master.</summary>
        sealed class PtyLink : IDisposable
        {
            readonly int master;
            readonly IntPtr port;
            readonly Thread peer;
            readonly DataLinkStateChange onState;
            public readonly Meter Meter;
            public readonly List<int> States = new List<int>();
            public TKFHDLCInstanceParameters Inst;
            public THDLCErrorInfo Err;

            public PtyLink(Action<Meter> script, int openingUsesIec, int inactivityTimeout)
            {
                master = posix_openpt(0x102); // O_RDWR | O_NOCTTY
                Assert.True(master > 0 && grantpt(master) == 0 && unlockpt(master) == 0);
                Environment.SetEnvironmentVariable("SMARTSET_COM9", Marshal.PtrToStringAnsi(ptsname(master)));
                port = CreatePortHandle("\\\\.\\COM9", 0xC0000000, 0, 0, 3, 0x00000080, 0);
                Assert.NotEqual(-1, port.ToInt32());
                Meter = new Meter(master);
                peer = new Thread(() => Meter.Run(script)) { IsBackground = true };
                peer.Start();
                onState = code => { lock (States) States.Add(code); };
                Inst = new TKFHDLCInstanceParameters
                {
                    HDLCParameters = new THDLCParameters
                    {
                        ClientMACAddress = 16, ServerAddressSize = 4, ServerUpperMACAddressValue = 1, ServerLowerMACAddressValue = 17,
                        ResponseTimeout = 3000, InterFrameTimeOut = 500, InactivityTimeout = inactivityTimeout, DiscToNDMTimeout = 3000,
                        Baud = 9600, OpeningUsesIEC = openingUsesIec, StateChangedCallBack = Marshal.GetFunctionPointerForDelegate(onState),
                    },
                    IECParameters = new TIECParameters { OpeningBaud = 300, MaxBaud = 9600, SwapBaudDelay = 10, ModeEDeviceAddress = "12345678" },
                    CommPortParameters = new TCommPortParameters { HCom = port },
                };
                KFHDLC_CreateInstance(ref Inst);
                Assert.NotEqual(IntPtr.Zero, Inst.HDLCObject);
            }

            public void AssertNoError() => Assert.True(Err.ErrorKind == 0, Err.ErrorMessage + " " + Meter.Error);

            public void Dispose()
            {
                KFHDLC_DestroyInstance(ref Inst);
                Assert.True(ClosePortHandle(port));
                Assert.True(peer.Join(5000));
                close(master);
                Assert.Null(Meter.Error);
            }
        }

        [Fact]
        public void Hdlc_OpensByIecThenSnrmUaAndSegmentedIFramesThenDisc_OverAPty()
        {
            byte[] request = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            byte[] answer = Enumerable.Range(0, 47).Select(i => (byte)(200 - i)).ToArray();
            using (var link = new PtyLink(m =>
            {
                // IEC 62056-21 opening: the meter offers 19200 ('6'); the client's MaxBaud caps it at 9600 ('5').
                m.IecRequest = m.Line();
                m.Send(System.Text.Encoding.ASCII.GetBytes("/ABC6\\2METER\r\n"));
                m.IecAck = m.Line();
                // UA: the meter sends at most 20 and takes at most 40 bytes per information field.
                m.AcceptSnrm("818012050114060128070400000001080400000001");
                m.Exchange(answer);
                m.AcceptDisc();
            }, 1, 20000))
            {
                KFHDLC_Connect(ref link.Inst, ref link.Err);
                link.AssertNoError();

                IntPtr outBuf = Marshal.AllocHGlobal(request.Length), inBuf = IntPtr.Zero;
                Marshal.Copy(request, 0, outBuf, request.Length);
                KFHDLC_SendReceive(ref link.Inst, outBuf, request.Length, ref inBuf, ref link.Err);
                link.AssertNoError();
                byte[] got = new byte[KFHDLC_BufferSize(inBuf)];
                Marshal.Copy(KFHDLC_BufferData(inBuf), got, 0, got.Length);
                KFHDLC_BufferRelease(ref inBuf);
                Assert.Equal(IntPtr.Zero, inBuf);
                Assert.Equal(answer, got);

                KFHDLC_Disconnect(ref link.Inst, ref link.Err);
                link.AssertNoError();
                Assert.Equal("/?12345678!\r\n", link.Meter.IecRequest);
                Assert.Equal("\u0006252\r\n", link.Meter.IecAck);
                Assert.Equal(Hex("E6E600").Concat(request).ToArray(), link.Meter.Request);
                Assert.Equal(new[] { 1, 3 }, link.States);
            }
        }

        [Fact]
        public void Hdlc_SnrmAnsweredByDm_IsAnHdlcError()
        {
            using (var link = new PtyLink(m => { m.Frame(); m.Reply(0x1F, new byte[0], false); }, 0, 20000))
            {
                KFHDLC_Connect(ref link.Inst, ref link.Err);
                Assert.Equal(3, link.Err.ErrorKind); // HDLC_HDLC_ERROR
                Assert.Empty(link.States);
            }
        }

        [Fact]
        public void Hdlc_IdleLinkIsPolledWithRR_AndTheCallerIsToldOfThePoll()
        {
            using (var link = new PtyLink(m => { m.AcceptSnrm(); m.AcceptDisc(); }, 0, 400))
            {
                KFHDLC_Connect(ref link.Inst, ref link.Err);
                link.AssertNoError();
                for (int i = 0; i < 50 && !link.States.Contains(5); i++) Thread.Sleep(20); // a poll after 200 ms idle
                KFHDLC_Disconnect(ref link.Inst, ref link.Err);
                link.AssertNoError();
                lock (link.States) Assert.Equal(new[] { 1, 4, 5 }, link.States.Take(3));
                Assert.Equal(3, link.States.Last());
            }
        }
    }
}
