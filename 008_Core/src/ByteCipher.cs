/// <summary>
/// Decrypts data in place and returns the same array. Each byte is XORed with key[1], with the
/// previous input byte plus 3, and with a byte from a linear congruential generator seeded from
/// key[0], key[2] and the data length. Each generator step supplies two bytes, so key needs at
/// least three bytes.
/// </summary>
internal static class ByteCipher
{
    #region Public Methods

    public static byte[] DecryptBytes(byte[] key, byte[] data)
    {
        byte keyByte = key[1];
        int length = data.Length;
        var previous = (byte)((length + 11) ^ (keyByte + 7));
        uint seed = key[0] + ((uint)key[2] << 8) + ((uint)previous << 3);
        ushort random = 0;
        for (int index = 0; index < length; index++)
        {
            if ((index & 1) == 0)
            {
                seed = seed * 214013 + 2531011;
                random = (ushort)(seed >> 16);
            }
            byte randomByte = (byte)random;
            random >>= 8;
            byte current = data[index];
            data[index] = (byte)(current ^ keyByte ^ (previous + 3) ^ randomByte);
            previous = current;
        }
        return data;
    }

    #endregion Public Methods
}
