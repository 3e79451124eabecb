// Replacement of the BufferSharp library: a little-endian byte writer and reader.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace BufferSharp
{
    /// <summary>
    /// Append writes a value's bytes at the end; Get* reads the values in order from the start.
    /// Strings (UTF-8) and byte arrays are written with an int32 length first. Reading past the
    /// end throws EndOfStreamException.
    /// </summary>
    public class BufferBuilder
    {
        byte[] data;
        int length;
        int position;

        public BufferBuilder()
        {
            data = new byte[64];
        }

        public BufferBuilder(byte[] data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            this.data = (byte[])data.Clone();
            length = data.Length;
        }

        Span<byte> Grow(int count)
        {
            if (length + count > data.Length)
                Array.Resize(ref data, Math.Max(data.Length * 2, length + count));
            Span<byte> span = data.AsSpan(length, count);
            length += count;
            return span;
        }

        ReadOnlySpan<byte> Take(int count)
        {
            if (count < 0 || count > length - position)
                throw new EndOfStreamException("Read past the end of the buffer.");
            ReadOnlySpan<byte> span = data.AsSpan(position, count);
            position += count;
            return span;
        }

        public void Append(ushort v)
        {
            BinaryPrimitives.WriteUInt16LittleEndian(Grow(2), v);
        }

        public void Append(int v)
        {
            BinaryPrimitives.WriteInt32LittleEndian(Grow(4), v);
        }

        public void Append(ulong v)
        {
            BinaryPrimitives.WriteUInt64LittleEndian(Grow(8), v);
        }

        public void Append(float v)
        {
            BinaryPrimitives.WriteSingleLittleEndian(Grow(4), v);
        }

        public void Append(string v)
        {
            Append(Encoding.UTF8.GetBytes(v ?? ""));
        }

        public void Append(byte[] v)
        {
            v = v ?? new byte[0];
            Append(v.Length);
            v.CopyTo(Grow(v.Length));
        }

        public ushort GetUInt16()
        {
            return BinaryPrimitives.ReadUInt16LittleEndian(Take(2));
        }

        public int GetInt32()
        {
            return BinaryPrimitives.ReadInt32LittleEndian(Take(4));
        }

        public ulong GetUInt64()
        {
            return BinaryPrimitives.ReadUInt64LittleEndian(Take(8));
        }

        public float GetSingle()
        {
            return BinaryPrimitives.ReadSingleLittleEndian(Take(4));
        }

        public string GetString()
        {
            return Encoding.UTF8.GetString(GetByteArray());
        }

        public byte[] GetByteArray()
        {
            return Take(GetInt32()).ToArray();
        }

        public byte[] ToArray()
        {
            return data.AsSpan(0, length).ToArray();
        }
    }
}
