/*
 * Converts audio buffers between two formats through an ACM stream opened by the constructor. Each
 * Convert copies the input into an unmanaged source buffer, converts it in one synchronous call
 * and returns the used part of the destination buffer. The header and both buffers are reused, and
 * are reallocated and re-prepared only when an input exceeds the largest size seen so far. Close
 * unprepares them and closes the stream.
 */
using System;
using System.Runtime.InteropServices;
using ObreTix.Audio;

namespace ObreTix.Audio
{
    [System.CLSCompliant(true)]
    public class AcmConverter
    {
        private IntPtr hStream = IntPtr.Zero;
        private WinApi.AcmStreamHeader hdr = new WinApi.AcmStreamHeader();
        /// <summary>
        /// Largest input size the prepared buffers can take. It starts at -1, so the first Convert
        /// call allocates them even when given an empty array.
        /// </summary>
        private int _MaxLen = -1;
        private int _PreparedSrcLen = 0;

        public AcmConverter(IntPtr oldFormat, IntPtr newFormat, bool fastConversion)
        {
            int flags = fastConversion ? 0 : WinApi.ACM_STREAMOPEN_NONREALTIME;

            IntPtr driver = IntPtr.Zero; // Вы можете попробовать установить другой драйвер, если вам необходим конкретная фильтрация.
            int options = 0;

            Helper.CheckError(
                WinApi.acmStreamOpen(ref hStream, options, oldFormat, newFormat, driver, null, IntPtr.Zero, flags),
                "It is not succeeded to open the stream of conversion of data");
        }

        private void AllocateAndPrepareHeader(int maxSourceSize)
        {
            // the buffer length is computed by using the stream format (Max media input size). 

            int maxDestSize = 0;
            WinApi.acmStreamSize(hStream, maxSourceSize, ref maxDestSize, 0);

            IntPtr source = Marshal.AllocHGlobal(maxSourceSize);

            UnprepareHeader();
            PrepareHeader(maxSourceSize, maxDestSize, source);
        }

        private void UnprepareHeader()
        {
            if (hdr.pbDst != IntPtr.Zero)
            {
                // Convert leaves cbSrcLength at the last chunk's size, so the prepared length is
                // put back first. This makes the header match the state it was prepared in before
                // ACM unprepares it.
                hdr.cbSrcLength = _PreparedSrcLen;
                WinApi.acmStreamUnprepareHeader(hStream, ref hdr, 0);

                Marshal.FreeHGlobal(hdr.pbSrc);
                hdr.pbSrc = IntPtr.Zero;

                Marshal.FreeHGlobal(hdr.pbDst);
                hdr.pbDst = IntPtr.Zero;
            }
        }

        public byte[] Convert(byte[] data)
        {
            AcmConvert flags = AcmConvert.None;
            return Convert(data, flags);
        }

        private byte[] Convert(byte[] data, AcmConvert flags)
        {
            if (data.Length > _MaxLen)
            {
                _MaxLen = data.Length < Helper.MinBuffer ? Helper.MinBuffer : data.Length;
                AllocateAndPrepareHeader(_MaxLen);
            }

            Marshal.Copy(data, 0, hdr.pbSrc, data.Length);
            hdr.cbSrcLength = data.Length;

            // No callback was given to acmStreamOpen, so the conversion finishes before this call
            // returns and the status flag can be checked right away.
            Helper.CheckError(WinApi.acmStreamConvert(hStream, ref hdr, (int)flags), "Error convert");

            if ((hdr.fdwStatus & WinApi.ACMSTREAMHEADER_STATUSF_DONE) != WinApi.ACMSTREAMHEADER_STATUSF_DONE)
            {
                throw new AudioException("Convert don't done");
            }

            // Only cbDstLengthUsed bytes are copied. For example, an input whose conversion yields
            // 1000 bytes returns a 1000-byte array, whatever the destination buffer size.
            byte[] retbuf = new byte[hdr.cbDstLengthUsed];
            Marshal.Copy(hdr.pbDst, retbuf, 0, hdr.cbDstLengthUsed);
            return retbuf;
        }


        private void PrepareHeader(int SourceSize, int DestSize, IntPtr src)
        {
            UnprepareHeader();

            hdr = new WinApi.AcmStreamHeader();

            hdr.cbStruct = Helper.SizeOfAcmStreamHeader;
            hdr.pbSrc = src;
            hdr.cbSrcLength = SourceSize;
            _PreparedSrcLen = SourceSize;

            IntPtr dst = Marshal.AllocHGlobal(DestSize);
            hdr.pbDst = dst;
            hdr.cbDstLength = DestSize;

            Helper.CheckError(WinApi.acmStreamPrepareHeader(hStream, ref hdr, 0),
                "It is not succeeded to prepare the header of stream");
        }

        public void Close()
        {
            UnprepareHeader();

            WinApi.acmStreamClose(hStream, 0);
        }
    }
}
