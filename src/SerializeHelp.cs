/// <summary>
/// Static helpers that write and read fixed-size values in byte arrays, low byte first. Each
/// returns the offset just past the bytes it touched, so calls can chain through one buffer. An
/// offset too close to the end throws IndexOutOfRangeException.
/// </summary>
public class SerializeHelp
{
    public SerializeHelp()
    {
    }
    public static int WriteShort(byte[] bin, int offset, ushort v)
    {
        // Low byte first: v = 0x1234 stores 0x34 and then 0x12, and the method returns offset + 2.
        bin[offset] = (byte)((v >> (8 * 0)) & 0xff);
        bin[offset + 1] = (byte)((v >> (8 * 1)) & 0Xff);
        return offset + 2;
    }

    public static int WriteByte(byte[] bin, int offset, byte v)
    {
        bin[offset] = v;
        offset += 1;
        return offset;
    }

    public static int WriteBool(byte[] bin, int offset,bool b)
    {
        byte v;
        if (b)
        {
            v = 1;
        }
        else
        {
            v = 0;
        }
        bin[offset] = v;
        offset += 1;
        return offset;
    }

    public static int WriteInt(byte[] bin, int offset, uint v)
    {
        bin[offset] = (byte)((v >> (8 * 0)) & 0xff);
        bin[offset + 1] = (byte)((v >> (8 * 1)) & 0Xff);
        bin[offset + 2] = (byte)((v >> (8 * 2)) & 0xff);
        bin[offset + 3] = (byte)((v >> (8 * 3)) & 0xff);
        return offset + 4;
    }
    public static int ReadInt(byte[] bin, int offset, out uint value)
    {
        // Reassembles the four bytes in the order WriteInt stores them, low byte first, so bytes
        // 01 00 00 00 give 1.
        value = (uint)bin[offset] | (uint)bin[offset + 1] << 8 | (uint)bin[offset + 2] << 16 | (uint)bin[offset + 3] << 24;
        return offset + 4;
    } 
    public static int ReadShort(byte[] bin, int offset, out ushort value)
    {
        value = (ushort)(bin[offset] | bin[offset + 1]  << 8); 
        return offset + 2;
    }


    public static int ReadByte(byte[] bin, int offset, out byte value)
    {
        value = bin[offset];
        offset++;
        return offset;
    }

    public static int ReadBool(byte[] bin, int offset, out bool value)
    {
        byte v = bin[offset];
        // Any nonzero byte reads as true, not only the 1 that WriteBool writes.
        if(v==0)
        {
            value = false;
        }
        else
        {
            value = true;
        }
        offset++;
        return offset;
    }
}
