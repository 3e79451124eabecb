// Replacement of the BlitzBit library: a packet payload, the same little-endian layout as BufferSharp.BufferBuilder.
using System;
using BufferSharp;

namespace BlitzBit
{
    public class BlitPacket
    {
        readonly BufferBuilder buffer;

        public BlitPacket()
        {
            buffer = new BufferBuilder();
        }

        public BlitPacket(byte[] data)
        {
            buffer = new BufferBuilder(data);
        }

        public void Append(ushort v) { buffer.Append(v); }
        public void Append(int v) { buffer.Append(v); }
        public void Append(float v) { buffer.Append(v); }
        public void Append(string v) { buffer.Append(v); }
        public void Append(byte[] v) { buffer.Append(v); }

        public ushort GetUInt16() { return buffer.GetUInt16(); }
        public int GetInt32() { return buffer.GetInt32(); }
        public float GetSingle() { return buffer.GetSingle(); }
        public string GetString() { return buffer.GetString(); }
        public byte[] GetByteArray() { return buffer.GetByteArray(); }

        public byte[] ToArray() { return buffer.ToArray(); }
    }
}
