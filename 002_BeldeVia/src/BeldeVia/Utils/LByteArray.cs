using System;
using System.Buffers.Binary;
using System.Text;

namespace BeldeVia.Utils
{
    /// <summary>
    /// Reads config records in order: ints are 4 bytes little-endian, strings an int byte count then UTF-8.
    /// </summary>
    public class LByteArray
    {
        private readonly byte[] mBytes;
        private int nPosition;

        public LByteArray(byte[] bytes)
        {
            mBytes = bytes;
        }

        public int ReadInt()
        {
            int value = BinaryPrimitives.ReadInt32LittleEndian(mBytes.AsSpan(nPosition));
            nPosition += 4;
            return value;
        }

        public string ReadString()
        {
            int count = ReadInt();
            string str = Encoding.UTF8.GetString(mBytes, nPosition, count);
            nPosition += count;
            return str;
        }
    }
}
