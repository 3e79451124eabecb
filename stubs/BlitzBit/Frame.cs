// Replacement of the BlitzBit library: a TCP frame, int32 payload length, int32 id, then the payload (little-endian).
using System;
using System.Buffers.Binary;
using System.IO;
using System.Net.Sockets;

namespace BlitzBit
{
    public static class Frame
    {
        /// <summary>Reads one frame; throws at the end of the stream.</summary>
        public static byte[] Read(Stream stream, out int id)
        {
            byte[] header = new byte[8];
            stream.ReadExactly(header);
            int length = BinaryPrimitives.ReadInt32LittleEndian(header);
            id = BinaryPrimitives.ReadInt32LittleEndian(header.AsSpan(4));
            if (length < 0) throw new InvalidDataException("negative frame length");
            byte[] payload = new byte[length];
            stream.ReadExactly(payload);
            return payload;
        }

        public static void Write(Socket socket, int id, byte[] payload)
        {
            byte[] frame = new byte[8 + payload.Length];
            BinaryPrimitives.WriteInt32LittleEndian(frame, payload.Length);
            BinaryPrimitives.WriteInt32LittleEndian(frame.AsSpan(4), id);
            payload.CopyTo(frame, 8);
            socket.Send(frame);
        }
    }
}
