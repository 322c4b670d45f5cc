using System;
using System.Collections.Generic;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    /// <summary>An 8-byte radio address, given as 16 hex digits.</summary>
    public class DrvAddress
    {
        public readonly byte[] Bytes = new byte[8];

        public DrvAddress(string hex)
        {
            byte[] value = UsefulFunction.OctetStringToByteArray((hex ?? "").PadLeft(16, '0'));
            Array.Copy(value, value.Length - 8, Bytes, 0, 8);
        }

        internal DrvAddress(byte[] pdu, int index)
        {
            Array.Copy(pdu, index, Bytes, 0, 8);
        }
    }

    /// <summary>
    /// Frame of the drive-by radio adaptor: 0x68, concentrator address (8), CommType, end device
    /// address (8), Command1, data length (2, high byte first), data, sum of all bytes before it,
    /// 0x16. CommType thus sits at byte 9, where the signal-strength check looks for it.
    /// </summary>
    public class DrvFrame
    {
        private const int HeaderLength = 21;

        public DrvAddress DcuAddr;
        public DrvAddress EndAddr;
        public byte CommType;
        public byte Command1;
        public byte[] Data;

        public int Length
        {
            get { return Data == null ? 0 : Data.Length; }
        }

        public byte[] ToPdu()
        {
            List<byte> pdu = new List<byte>();
            pdu.Add(0x68);
            pdu.AddRange(DcuAddr.Bytes);
            pdu.Add(CommType);
            pdu.AddRange(EndAddr.Bytes);
            pdu.Add(Command1);
            pdu.Add((byte)(Length >> 8));
            pdu.Add((byte)Length);
            if (Data != null)
                pdu.AddRange(Data);
            byte sum = 0;
            foreach (byte b in pdu)
                sum += b;
            pdu.Add(sum);
            pdu.Add(0x16);
            return pdu.ToArray();
        }

        /// <summary>The first whole frame in pdu, or null with the reason in text.</summary>
        public static DrvFrame FromPdu(byte[] pdu, ref string text)
        {
            int start = pdu == null ? -1 : Array.IndexOf(pdu, (byte)0x68);
            if (start < 0 || pdu.Length - start < HeaderLength + 2)
            {
                text = "Frame too short";
                return null;
            }
            int length = (pdu[start + 19] << 8) | pdu[start + 20];
            int end = start + HeaderLength + length;
            if (end + 2 > pdu.Length)
            {
                text = "Frame incomplete";
                return null;
            }
            byte sum = 0;
            for (int i = start; i < end; i++)
                sum += pdu[i];
            if (pdu[end] != sum || pdu[end + 1] != 0x16)
            {
                text = "Checksum or end mark wrong";
                return null;
            }
            DrvFrame frame = new DrvFrame();
            frame.DcuAddr = new DrvAddress(pdu, start + 1);
            frame.CommType = pdu[start + 9];
            frame.EndAddr = new DrvAddress(pdu, start + 10);
            frame.Command1 = pdu[start + 18];
            frame.Data = new byte[length];
            Array.Copy(pdu, start + HeaderLength, frame.Data, 0, length);
            text = "";
            return frame;
        }
    }

    /// <summary>
    /// Radio channel descriptor as the adaptor reports it (its SNR is not kept; bits 0-4 of the second byte say which
    /// of the five channels are taken). ToPdu gives the two bytes that select a channel: bit 7 of
    /// the first for a fixed frequency with the channel number below it, then the taken flags.
    /// </summary>
    public class Rf_Channel_Tpye
    {
        public bool FixFre;
        public byte UseNo;
        public bool Use0, Use1, Use2, Use3, Use4;

        public Rf_Channel_Tpye(byte snr, byte useFlag)
        {
            Use0 = (useFlag & 0x01) != 0;
            Use1 = (useFlag & 0x02) != 0;
            Use2 = (useFlag & 0x04) != 0;
            Use3 = (useFlag & 0x08) != 0;
            Use4 = (useFlag & 0x10) != 0;
        }

        public byte[] ToPdu()
        {
            byte flags = (byte)((Use0 ? 0x01 : 0) | (Use1 ? 0x02 : 0) | (Use2 ? 0x04 : 0) | (Use3 ? 0x08 : 0) | (Use4 ? 0x10 : 0));
            return new byte[] { (byte)((FixFre ? 0x80 : 0) | (UseNo & 0x0F)), flags };
        }
    }
}
