/*
 * Turns an integer id into a string by reading an encrypted record from an embedded resource, then
 * caches and interns the result. On the first cache miss, ResolveString opens the resource and
 * reads a header that decides between one shared key and per-record keys. It also records the
 * assembly's public key token. Each miss then seeks to the record derived from the id, decrypts it
 * with ByteCipher, may apply a token-based mask, expands it with Decompress when flagged, and
 * builds ASCII or UTF-16 text. The cache lock guards all static state.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Text;

internal static class StringDecoder
{
    /// <summary>
    /// Opened lazily on a cache miss and closed once the cache reaches 313 entries, after which the
    /// next miss opens it again.
    /// </summary>
    private static BinaryReader reader;
    /// <summary>
    /// Filled only when the header is nonzero, in which case every record is decrypted with this
    /// one key.
    /// </summary>
    private static byte[] sharedKey;
    /// <summary>
    /// Read only when the header is zero; the value -1 means each record stores its own key size.
    /// </summary>
    private static short keyLength;
    /// <summary>
    /// Built up during initialisation and later compared with fixed values to choose the mask and
    /// text branches.
    /// </summary>
    private static int checksum;
    private static byte[] publicKeyToken;
    /// <summary>
    /// The capacity equals the count at which the reader and key material are released.
    /// </summary>
    private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(313);

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string ResolveString(int id)
    {
        string value;
        // One lock covers both the cache and the shared reader's position, so concurrent callers
        // cannot interleave a seek with another caller's reads.
        lock (cache)
        {
            if (!cache.TryGetValue(id, out value))
            {
                if (reader == null)
                {
                    Assembly item = Assembly.GetExecutingAssembly();
                    checksum = 1610370;
                    Stream manifestResourceStream = item.GetManifestResourceStream("\u200A\u2002\u2000\u2000\u2001\u200B\u2002\u2001\u2002\u2004\u2009\u2003\u2002\u2006");
                    // The encoded data is not in this build: every id reads as String.Empty.
                    if (manifestResourceStream == null)
                    {
                        return String.Empty;
                    }
                    int depth = 1;
                    // Details of the calling frame are folded into checksum here; its final value
                    // steers which branches run below.
                    StackTrace stackTrace = new StackTrace(depth, false);
                    checksum ^= 6470 | depth;
                    depth--;
                    StackFrame frame = stackTrace.GetFrame(depth);
                    MethodBase method = (frame != null) ? frame.GetMethod() : null;
                    checksum ^= depth + 128;
                    Type declaringType = (method != null) ? method.DeclaringType : null;
                    if (frame == null)
                    {
                        checksum ^= 219315;
                    }
                    bool isRuntimeCaller = declaringType == typeof(RuntimeMethodHandle);
                    checksum ^= 160;
                    if (!isRuntimeCaller)
                    {
                        isRuntimeCaller = declaringType == null;
                        if (isRuntimeCaller)
                        {
                            checksum ^= 219283;
                        }
                    }
                    if (isRuntimeCaller == (stackTrace != null))
                    {
                        checksum ^= 32;
                    }
                    checksum ^= 6502 | (depth + 1);
                    reader = new BinaryReader(manifestResourceStream);
                    // A masked header of zero means a key length follows; any other value is the
                    // length of a shared key read at once.
                    short header = (short) (reader.ReadInt16() ^ 9497);
                    if (header == 0)
                    {
                        keyLength = (short) (reader.ReadInt16() ^ -1923);
                    }
                    else
                    {
                        sharedKey = reader.ReadBytes(header);
                    }
                    AssemblyName name;
                    // If GetName throws, the name is rebuilt from FullName so the public key token
                    // can still be read.
                    try
                    {
                        name = item.GetName();
                    }
                    catch
                    {
                        name = new AssemblyName(item.FullName);
                    }
                    publicKeyToken = name.GetPublicKeyToken();
                    // An empty token is normalised to null.
                    if ((publicKeyToken != null) && (publicKeyToken.Length == 0))
                    {
                        publicKeyToken = null;
                    }
                    checksum = (checksum & 268435314) ^ 6788;
                }
                // The id, XORed with a constant, gives the record's byte offset in the resource
                // stream.
                int position = id ^ 1222093418;
                reader.BaseStream.Position = position;
                byte[] key = sharedKey;
                if (key == null)
                {
                    short keySize = keyLength;
                    if (keySize == -1)
                    {
                        // A per-record key size is stored masked with the record's position; a
                        // size of zero means no key.
                        keySize = (short) (reader.ReadInt16() ^ -7525 ^ position);
                    }
                    key = (keySize == 0) ? null : reader.ReadBytes(keySize);
                }
                // The top two bits are flags: bit 31 means one byte per character, bit 30 means
                // compressed; the low 30 bits are the byte count, so 0x40000010 is 16 compressed
                // bytes.
                int length = reader.ReadInt32() ^ position ^ 380212759;
                bool isAscii = (length & int.MinValue) != 0;
                bool isCompressed = (length & 0x40000000) != 0;
                length &= 0x3fffffff;
                byte[] decrypted = ByteCipher.Decrypt(key, reader.ReadBytes(length));
                if ((publicKeyToken != null) != (checksum != 1607814))
                {
                    for (int i = 0; i < length; i++)
                    {
                        // Token bytes repeat every eight positions and are rotated left by three
                        // before the XOR, so 0x81 becomes 0x0C.
                        byte mask = publicKeyToken[i & 7];
                        mask = (byte) ((mask << 3) | (mask >> 5));
                        decrypted[i] = (byte) (decrypted[i] ^ mask);
                    }
                }
                int check = checksum - 12;
                byte[] output = decrypted;
                int outputLength = length;
                if (isCompressed)
                {
                    // The first four bytes give the expanded size, with byte 1 most significant,
                    // then 0, 3, 2; bytes 00 00 2A 00 give 42, and the packed data starts at
                    // offset 4.
                    outputLength = (decrypted[2] | (decrypted[0] << 0x10)) | (decrypted[3] << 8) | (decrypted[1] << 0x18);
                    output = new byte[outputLength];
                    Decompress(decrypted, 4, output);
                }
                if (isAscii && (check == 1607802))
                {
                    char[] chars = new char[outputLength];
                    for (int j = 0; j < outputLength; j++)
                    {
                        // Each byte becomes one character with code 0 to 255.
                        chars[j] = (char) output[j];
                    }
                    value = new string(chars);
                }
                else
                {
                    // Otherwise the bytes are read as UTF-16 little-endian, two bytes per
                    // character.
                    value = Encoding.Unicode.GetString(output, 0, output.Length);
                }
                check += (0x7f + (check & 3)) << 5;
                // If the final check value differs, a hex string computed from id and length
                // replaces the decoded text.
                if (check != 1611930)
                {
                    value = (((id + length) ^ 936568) ^ (check & 1293)).ToString("X");
                }
                // Interning makes equal decoded texts share one instance.
                value = string.Intern(value);
                cache.Add(id, value);
                // At 313 entries the stream and key material are dropped; a later miss reloads
                // everything from the header.
                if (cache.Count == 313)
                {
                    reader.Close();
                    reader = null;
                    publicKeyToken = null;
                    sharedKey = null;
                }
            }
        }
        return value;
    }

    /// <summary>
    /// Each flag byte governs the next eight items, lowest bit first, and the first pass reads a
    /// flag byte immediately. A clear bit copies one literal byte. A set bit reads two bytes giving
    /// a run of 3 to 66 bytes copied from up to 1023 bytes back in the output.
    /// </summary>
    private static int Decompress(byte[] source, int offset, byte[] destination)
    {
        int written = 0;
        int flags = 0;
        int bit = 0x80;
        while (written < destination.Length)
        {
            if ((bit <<= 1) == 0x100)
            {
                bit = 1;
                flags = source[offset++];
            }
            if ((flags & bit) != 0)
            {
                int count = (source[offset] >> 2) + 3;
                int distance = ((source[offset] << 8) | source[offset + 1]) & 0x3ff;
                offset += 2;
                // Copying byte by byte lets a run overlap its own output, so distance 1 with count
                // 5 repeats the last byte five times.
                int from = written - distance;
                if (from < 0)
                {
                    // A reference before the start of the output stops decoding with -1.
                    return -1;
                }
                while (((count -= 1) >= 0) && (written < destination.Length))
                {
                    destination[written++] = destination[from++];
                }
                continue;
            }
            destination[written++] = source[offset++];
        }
        return 0;
    }
}
