/*
 * Byte-level port contract: open and close, offset-based write and read, an open check and a purge
 * of pending data.
 */
using System;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    public interface IPort
    {
        void Open();
        void Close();

        void Write(byte[] data, int offset, int len);
        int Read(byte[] data, int offset, int len);
        Boolean IsOpen();

        void PurgeComm();
    }
}
