using System;
using System.IO;
using System.Text;

/// <summary>
/// Little-endian reader or writer of message bytes: new ByteBuffer(bytes) reads them, new
/// ByteBuffer() writes and ToBytes() returns what was written.
/// </summary>
public class ByteBuffer
{
    private MemoryStream m_stream;
    private BinaryReader m_reader;
    private BinaryWriter m_writer;

    public ByteBuffer()
    {
        m_stream = new MemoryStream();
        m_writer = new BinaryWriter(m_stream);
    }

    public ByteBuffer(byte[] data)
    {
        m_stream = new MemoryStream(data);
        m_reader = new BinaryReader(m_stream);
    }

    public byte[] ToBytes()
    {
        m_writer.Flush();
        return m_stream.ToArray();
    }

    public byte ReadByte()
    {
        return m_reader.ReadByte();
    }

    public short ReadShort()
    {
        return m_reader.ReadInt16();
    }

    public ushort ReadUShort()
    {
        return m_reader.ReadUInt16();
    }

    public int ReadInt()
    {
        return m_reader.ReadInt32();
    }

    public uint ReadUInt()
    {
        return m_reader.ReadUInt32();
    }

    public ulong ReadULong()
    {
        return m_reader.ReadUInt64();
    }

    public float ReadFloat()
    {
        return m_reader.ReadSingle();
    }

    public byte[] ReadBytes(int len)
    {
        return m_reader.ReadBytes(len);
    }

    /// <summary>
    /// Reads a field of len bytes and returns its UTF-8 text up to the first NUL.
    /// </summary>
    public string ReadString(int len)
    {
        return Utility.TrimString(Encoding.UTF8.GetString(m_reader.ReadBytes(len)));
    }

    public void WriteByte(byte v)
    {
        m_writer.Write(v);
    }

    public void WriteShort(short v)
    {
        m_writer.Write(v);
    }

    public void WriteUShort(ushort v)
    {
        m_writer.Write(v);
    }

    public void WriteInt(int v)
    {
        m_writer.Write(v);
    }

    public void WriteUInt(uint v)
    {
        m_writer.Write(v);
    }

    public void WriteULong(ulong v)
    {
        m_writer.Write(v);
    }

    public void WriteFloat(float v)
    {
        m_writer.Write(v);
    }

    public void WriteBytes(byte[] v)
    {
        m_writer.Write(v);
    }

    /// <summary>
    /// Writes exactly len bytes: the UTF-8 text cut to len, then NUL padding.
    /// </summary>
    public void WriteString(string v, int len)
    {
        byte[] field = new byte[len];
        byte[] bytes = Encoding.UTF8.GetBytes(v ?? "");
        Array.Copy(bytes, field, Math.Min(bytes.Length, len));
        m_writer.Write(field);
    }
}
