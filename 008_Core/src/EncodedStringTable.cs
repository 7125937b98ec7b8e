/*
 * Resolves integer ids to strings stored in an embedded resource. On first use it opens the
 * resource and reads a header that gives either one key shared by all entries or a key length. For
 * each id it seeks to an offset derived from the id, reads an optional per-entry key and a flagged
 * length, and decrypts with ByteCipher. It may then XOR with the assembly's public key token and
 * decompress, and finally decodes the bytes as single-byte chars or UTF-16. Results are interned
 * and cached under a lock; once 210 entries are cached, the reader and keys are released. A
 * missing resource yields String.Empty and leaves reader null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class EncodedStringTable
{
    #region Static Fields

    /// <summary>
    /// Stays open between calls and is reset to null after 210 entries are cached, so a later
    /// uncached id reopens the resource.
    /// </summary>
    private static BinaryReader reader;
    /// <summary>
    /// When set, every entry uses this key and no per-entry key is read.
    /// </summary>
    private static byte[] sharedKey;
    /// <summary>
    /// Built up by XOR steps during initialization and compared with fixed values later to choose
    /// decoding branches.
    /// </summary>
    private static int state;
    private static byte[] publicKeyToken;
    /// <summary>
    /// The capacity of 210 matches the count at which the reader is released.
    /// </summary>
    private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(210);
    /// <summary>
    /// A value of -1 means each entry stores its own key length, 0 means no key, and any other
    /// value is the fixed length of each entry's key.
    /// </summary>
    private static short keyLength;

    #endregion Static Fields

    #region Internal Methods

    /// <summary>
    /// NoInlining keeps this method as its own stack frame, which GetCallingAssembly and StackTrace
    /// below depend on.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string LookupString(int id)
    {
        // The lock guards both the cache and the shared stream position, because every entry is
        // read by seeking the one reader.
        lock (cache)
        {
            string result;
            if (cache.TryGetValue(id, out result)) return result;
            // Initialization runs whenever reader is null: on the first call, after a missing
            // resource, or after the 210-entry release.
            if (reader == null)
            {
                var executingAssembly = Assembly.GetExecutingAssembly();
                var sourceAssembly = Assembly.GetCallingAssembly();
                state = 1610370;
                var stream = executingAssembly.GetManifestResourceStream("\u200A\u200B\u2005\u2009\u2009\u2001\u2008\u2002\u200A\u2006\u2003\u2002\u2004");
                // Returning here caches nothing and leaves reader null, so the next call tries
                // again.
                if (stream == null) return String.Empty;
                int frameIndex = 1;
                // The caller frame is inspected, but its results only change state by XOR and
                // never stop execution.
                var stackTrace = new StackTrace(frameIndex, false);
                state ^= 6470 | frameIndex;
                frameIndex--;
                var frame = stackTrace.GetFrame(frameIndex);
                var method = frame == null ? null : frame.GetMethod();
                state ^= frameIndex + 128;
                var declaringType = method == null ? null : method.DeclaringType;
                if (frame == null) state ^= 219315;
                bool unknownCaller = declaringType == typeof(RuntimeMethodHandle);
                state ^= 160;
                if (!unknownCaller)
                {
                    unknownCaller = declaringType == null;
                    if (unknownCaller) state ^= 219283;
                }
                if (unknownCaller == !(stackTrace == null)) state ^= 32;
                state ^= 6502 | (frameIndex + 1);
                reader = new BinaryReader(stream);
                // A non-zero header value is the length of the shared key that follows; zero means
                // a second Int16 holds keyLength instead.
                var headerLength = (short)(reader.ReadInt16() ^ -20588);
                if (headerLength == 0)
                {
                    keyLength = (short)(reader.ReadInt16() ^ 14583);
                }
                else
                {
                    sharedKey = reader.ReadBytes(headerLength);
                }
                sourceAssembly = executingAssembly;
                AssemblyName assemblyName;
                // GetName may throw, so the name is rebuilt from FullName as a fallback.
                try
                {
                    assemblyName = sourceAssembly.GetName();
                }
                catch
                {
                    assemblyName = new AssemblyName(sourceAssembly.FullName);
                }
                publicKeyToken = assemblyName.GetPublicKeyToken();
                // An empty token is treated the same as no token.
                if (publicKeyToken != null && publicKeyToken.Length == 0) publicKeyToken = null;
                state = (state & 0x0FFFFF72) ^ 6788;
            }
            // The id XORed with a constant gives the byte offset of the entry in the resource.
            int position = id ^ -1810977022;
            reader.BaseStream.Position = position;
            byte[] key = sharedKey;
            short entryKeyLength;
            if (key == null)
            {
                if (keyLength == -1)
                {
                    // Per-entry key lengths are themselves XORed with constants and the entry
                    // offset.
                    entryKeyLength = (short)(reader.ReadInt16() ^ -14207 ^ position);
                }
                else
                {
                    entryKeyLength = keyLength;
                }
                if (entryKeyLength == 0)
                {
                    key = null;
                }
                else
                {
                    key = reader.ReadBytes(entryKeyLength);
                }
            }
            // In the length word, the top bit marks single-byte text, the next bit marks
            // compression, and the low 30 bits are the byte count; for example, 0x40000010 means
            // compressed, with 16 bytes read.
            int length = reader.ReadInt32() ^ position ^ -1795393526;
            bool isSingleByte = (length & int.MinValue) != 0;
            bool isCompressed = (length & 0x40000000) != 0;
            length &= 0x3fffffff;
            byte[] decrypted = ByteCipher.DecryptBytes(key, reader.ReadBytes(length));
            // The token step XORs each byte with token byte index & 7, rotated left by 3 bits; for
            // example, 0x21 becomes 0x09.
            if ((publicKeyToken != null) != (state != 1607814))
            {
                for (int index = 0; index < length; index++)
                {
                    byte tokenByte = publicKeyToken[index & 7];
                    tokenByte = (byte)(tokenByte << 3 | tokenByte >> 5);
                    decrypted[index] = (byte)(decrypted[index] ^ tokenByte);
                }
            }
            int check = state - 12;
            byte[] content;
            int contentLength;
            if (!isCompressed)
            {
                content = decrypted;
                contentLength = length;
            }
            else
            {
                // A compressed payload starts with 4 bytes holding the output length in mixed
                // order; for example, bytes 00 00 10 01 give 0x0110, which is 272.
                contentLength = decrypted[2] | decrypted[0] << 16 | decrypted[3] << 8 | decrypted[1] << 24;
                content = new byte[contentLength];
                Decompress(decrypted, 4, content);
            }
            // The single-byte path widens each byte to a char; otherwise the whole content is
            // decoded as UTF-16 little-endian.
            if (isSingleByte && check == 1607802)
            {
                var chars = new char[contentLength];
                for (int index = 0; index < contentLength; index++)
                {
                    chars[index] = (char)content[index];
                }
                result = new string(chars);
            }
            else
            {
                result = Encoding.Unicode.GetString(content, 0, content.Length);
            }
            check += (127 + (check & 3)) << 5;
            // When check differs from the expected value, the decoded text is replaced by a hex
            // string computed from the id and the length.
            if (check != 1611930) result = unchecked(((id + length) ^ 936568 ^ (check & 1293)).ToString("X"));
            // Interning makes equal strings share one instance.
            result = string.Intern(result);
            cache.Add(id, result);
            // After the 210th entry, the stream is closed and the keys cleared; cached ids still
            // resolve from the dictionary.
            if (cache.Count == 210)
            {
                reader.Close();
                reader = null;
                publicKeyToken = null;
                sharedKey = null;
            }
            return result;
        }
    }

    #endregion Internal Methods

    #region Private Methods

    /// <summary>
    /// Back-reference decoder: one flag byte governs the next eight items, where a clear bit copies
    /// one literal byte and a set bit reads a 2-byte reference.
    /// </summary>
    private static int Decompress(byte[] source, int offset, byte[] destination)
    {
        int written = 0;
        int flags = 0;
        int mask = 128;
        int total = destination.Length;
        while (written < total)
        {
            // Because mask starts at 128, the first shift reaches 256 and loads a flag byte before
            // the first item.
            if ((mask <<= 1) == 256)
            {
                mask = 1;
                flags = source[offset++];
            }
            if ((flags & mask) != 0)
            {
                // The count is the top 6 bits of the first byte plus 3, and the distance is the
                // low 10 bits of the pair; for example, 0C 05 copies 6 bytes from 5 bytes back.
                int count = (source[offset] >> 2) + 3;
                int distance = ((source[offset] << 8) | source[offset + 1]) & 1023;
                offset += 2;
                int copyFrom = written - distance;
                // A distance reaching before the start of the output returns -1 at once.
                if (copyFrom < 0) return -1;
                // Copying byte by byte lets a distance smaller than the count repeat recent
                // output; copying stops at the end of destination.
                while (--count >= 0 && written < total)
                {
                    destination[written++] = destination[copyFrom++];
                }
            }
            else
            {
                destination[written++] = source[offset++];
            }
        }
        return 0;
    }

    #endregion Private Methods
}
