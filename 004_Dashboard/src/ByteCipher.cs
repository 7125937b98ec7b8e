using System.Security.Cryptography;

/// <summary>
/// Provides the cryptology tools for the Dashboard.
/// </summary>
internal static class ByteCipher
{
    /// <summary>
    /// Symmetrically decrypts the given bytes
    /// </summary>
    /// <param name="salt">The salt to apply to the decryption.</param>
    /// <param name="toCrypt">The bytes to decode.</param>
    /// <returns>The decrypted bytes.</returns>
    public static byte[] Decrypt(byte[] salt, byte[] toCrypt)
    {
        byte ext = salt[1];
        int length = toCrypt.Length;
        byte inhex = (byte)(length + 11 ^ ext + 7);
        uint rand = (uint)(salt[0] + salt[2] * 256) + (uint)(inhex << 3);
        ushort rando = 0;
        for (int i = 0; i < length; i++)
        {
            if ((i & 0x01) == 0)
            {
                rand = ((214013 * rand) + 2531011);
                rando = (ushort)(rand >> 16);
            }
            byte nextByte = (byte)rando;

            rando = (ushort)(rando >> 8);
            byte byteIn = toCrypt[i];
            toCrypt[i] = (byte)(byteIn ^ ext ^ (inhex + 3) ^ nextByte);
            inhex = byteIn;
        }
        return toCrypt;
    }
}
