// Stand-in for the Unity engine: image loading, reading only the size from a PNG or JPEG header.
namespace UnityEngine
{
    public static class ImageConversion
    {
        /// <summary>
        /// Resizes the texture to the image and returns true when the data is a PNG or JPEG; else
        /// the texture is left as it was and false is returned.
        /// </summary>
        public static bool LoadImage(this Texture2D tex, byte[] data)
        {
            if (data == null)
            {
                return false;
            }
            if (data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G'
                && data[12] == 'I' && data[13] == 'H' && data[14] == 'D' && data[15] == 'R')
            {
                tex.width = ReadInt32BigEndian(data, 16);
                tex.height = ReadInt32BigEndian(data, 20);
                return true;
            }
            if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
            {
                int pos = 2;
                while (pos + 3 < data.Length && data[pos] == 0xFF)
                {
                    byte marker = data[pos + 1];
                    if (marker == 0xFF)
                    {
                        pos++;
                        continue;
                    }
                    if (marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7))
                    {
                        pos += 2;
                        continue;
                    }
                    if (marker == 0xD9 || marker == 0xDA)
                    {
                        return false;
                    }
                    // SOF0..SOF15 hold the size; C4 (DHT), C8 and CC (DAC) share the range but do not.
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        if (pos + 9 > data.Length)
                        {
                            return false;
                        }
                        tex.height = (data[pos + 5] << 8) | data[pos + 6];
                        tex.width = (data[pos + 7] << 8) | data[pos + 8];
                        return true;
                    }
                    pos += 2 + ((data[pos + 2] << 8) | data[pos + 3]);
                }
            }
            return false;
        }

        private static int ReadInt32BigEndian(byte[] data, int offset)
        {
            return (data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3];
        }
    }
}
