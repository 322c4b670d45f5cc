/*
 * Holds a frame made of a head byte, a four-byte RTUA, a two-byte MS, a second head byte, a
 * command byte, a little-endian 16-bit LEN, LEN data bytes, an additive checksum and an end byte.
 * ToArray serializes the fields into exactly 13 + LEN bytes. ArrayToContructor parses a buffer
 * back into the fields and validates head bytes, length, checksum and end byte. Both compute the
 * checksum with CheckCS over every byte before it.
 */
using System;

namespace Melsazo.DLMS.Layer.WrapLayer
{
    public class GD645Frame
    {
        public byte HEAD1 = 0;
        public byte[] RTUA = new byte[4];
        public byte[] MS = new byte[2];
        public byte HEAD2 = 0;
        public byte CMD = 0;
        public UInt16 LEN = 0;
        /// <summary>
        /// ToArray copies only the first LEN bytes, so LEN must not exceed DATA.Length.
        /// ArrayToContructor replaces this array with one exactly LEN long.
        /// </summary>
        public byte[] DATA = new byte[8192];
        public byte CS = 0;
        public byte END = 0;


        /// <summary>
        /// 转换成字节数组
        /// </summary>
        /// <returns></returns>
        public byte[] ToArray()
        {
            // Scratch buffer, trimmed to the real length at the end. With LEN 3 the returned frame
            // is 16 bytes.
            byte[] bytes = new byte[8242];
            byte byTemp = 0;
            int index = 0;

            bytes[index++] = this.HEAD1;
            Array.Copy(this.RTUA, 0, bytes, index, 4); index += 4;
            Array.Copy(this.MS, 0, bytes, index, 2); index += 2;
            bytes[index++] = this.HEAD2;
            bytes[index++] = this.CMD;
            // The low byte goes first: LEN 0x0105 is written as 0x05 then 0x01.
            byTemp = (byte)(this.LEN & 0xFF);
            bytes[index++] = byTemp;
            byTemp = (byte)((this.LEN >> 8) & 0xFF);
            bytes[index++] = byTemp;
            Array.Copy(this.DATA, 0, bytes, index, this.LEN); index += this.LEN;
            // Besides writing the checksum, this overwrites the CS field with the computed value.
            this.CS = CheckCS(bytes, 0, index);
            bytes[index++] = this.CS;
            bytes[index++] = this.END;

            byte[] frame = new byte[index];
            Array.Copy(bytes, frame, index);
            return frame;
        }

        /// <summary>
        /// 从字节数组转换成帧结构
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <param name="offset">起始位置</param>
        /// <param name="len">数据buf长度</param>
        public bool ArrayToContructor(byte[] data, int offset, int len)
        {
            // 11 bytes is the fixed part before DATA. Shorter input is rejected before any field
            // changes.
            if (data == null || offset < 0 || len < (1+4+2+1+1+2))
            {
                return false;
            }
            byte[] bytes = new byte[len];
            int index = 0;

            Array.Copy(data, offset, bytes, 0, len);
            //帧开始标志
            this.HEAD1 = bytes[index++];
            if (this.HEAD1 != 0x68)
            {
                return false;
            }
            //RTUA
            Array.Copy(bytes, index, this.RTUA, 0, 4); index += 4;
            //MS
            Array.Copy(bytes, index, this.MS, 0, 2); index += 2;
            //帧开始标志
            this.HEAD2 = bytes[index++];
            if (this.HEAD2 != 0x68)
            {
                return false;
            }
            //控制码
            this.CMD = bytes[index++];
            //len
            this.LEN = (UInt16)(bytes[index + 1] * 256 + bytes[index]);index += 2;
            //判断长度是否合法
            int pos = index + this.LEN + 2;
            // pos is the full frame length. With LEN read from 0x05,0x00 as 5: pos = 11 + 5 + 2 =
            // 18, the checksum covers bytes 0–15, CS sits at 16 and END at 17. Fields assigned
            // before a failing check keep their new values.
            if (pos > len)
            {
                return false;
            }
            byte cs = CheckCS(bytes, 0, pos - 2);
            if (cs != bytes[pos - 2])
            {
                return false;
            }
            //DATA
            this.DATA = new byte[this.LEN];
            // DATA is resized to exactly LEN, so a later ToArray on this object must keep LEN
            // within that size.
            Array.Copy(bytes, index, this.DATA, 0, this.LEN); index += this.LEN;
            this.CS = bytes[index++];
            if (this.CS != cs)
            {
                return false;
            }
            this.END = bytes[index++];
            if (this.END != 0x16)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 计算校验和
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <param name="offset">起始位置</param>
        /// <param name="len">数据buf长度</param>
        /// <returns></returns>
        public static byte CheckCS(byte[] data, int offset, int len)
        {
            // Byte addition wraps modulo 256: 0xF0 + 0x20 gives 0x10.
            byte byTemp = 0;
            for (int i = offset; i < offset + len; i++)
            {
                byTemp += data[i];
            }
            return byTemp;
        }
    }


    public class ExtendGD645Frame : GD645Frame
    {
        /// <summary>
        /// Neither the inherited ToArray nor ArrayToContructor reads or writes IP and Port.
        /// </summary>
        public byte[] IP = new byte[4];
        public byte[] Port = new byte[2];
    }
}
