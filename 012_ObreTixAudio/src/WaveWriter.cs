/*
 * Writes a RIFF/WAVE stream. The public constructor writes the header at once with placeholder
 * sizes, and every data write then patches the RIFF size and the data chunk size in place. The
 * internal constructor writes no header and starts from a known data size. The header layout is
 * RIFF, size, WAVE, fmt, format length, format bytes, data, data size, so audio starts at format
 * length + 28.
 */
using System;
using System.IO;
using System.Text;

namespace ObreTix.Audio
{
    /// <summary>
    /// Writes WAVE (waveform audio format) data to the stream.
    /// </summary>
    [System.CLSCompliant(true), System.ComponentModel.Description("Writes WAVE (waveform audio format) data to the stream.")]
	public class WaveWriter : AudioWriter
	{
		private byte[] _FormatHeader;
        private int waveDataSize;

        internal WaveWriter(Stream output, byte[] formatHeader, int dataSize)
            : base(output)
        {
            _FormatHeader = formatHeader;
            waveDataSize = dataSize;
        }

        /// <summary>
        /// Creates an instance of the WaveWriter class.
        /// </summary>
        /// <param name="output">A Stream where the data will be written to.</param>
        /// <param name="formatHeader">Format header data.</param>
        public WaveWriter(Stream output, byte[] formatHeader) : base(output)
		{
			_FormatHeader = formatHeader;
            MakeWaveHeader();
        }
        private void MakeWaveHeader()
        {
            WriteHeader();
            WriteFormat();
            WriteEndHeader();
        }
        private void WriteHeader()
        {
            string header = "RIFF" + // 4 первых байта файла
                "    " + // позднее заголовок будет обновлен - поставим 4 пробела
                "WAVE" +
                "fmt ";
            WriteString(header);
        }
        private void WriteFormat()
        {
            int formatLength = _FormatHeader.Length;
            Write(formatLength);
            Write(_FormatHeader, 0, formatLength);
        }
        private void WriteEndHeader()
        {
            string header = "data" +
                "\0\0\0\0";
            WriteString(header);
        }
        private void WriteString(string header)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(header);
            int length = bytes.Length;
            Write(bytes, 0, length);
        }
        private void UpdateHeader(int dataSize)
        {
            int formatLength = _FormatHeader.Length;
            // The RIFF size counts everything after its own field: WAVE (4), the fmt chunk header
            // (8), the format, and the data chunk header (8). For example, a 16-byte format with
            // 1000 data bytes gives 1036, and the data size field then sits at 16 + 24 = 40.
            int summarySize = dataSize + formatLength + 12 + 8;
            Seek(4, SeekOrigin.Begin);
            Write(summarySize);

            Seek(formatLength + 24, SeekOrigin.Begin);
            Write(dataSize);
        }

        public override void WriteData(byte[] buffer)
        {
            int bufferLength = buffer.Length;
            // An empty buffer returns before seeking, leaving the stream and the header untouched.
            if (bufferLength == 0)
                return;
            Seek(0, SeekOrigin.End);
            Write(buffer);
            waveDataSize += bufferLength;
            UpdateHeader(waveDataSize);
        }
        public override long WriteData(byte[] buffer, long position)
        {
            // RIFF header (12), "fmt " chunk header (8), the format, "data" chunk header (8).
            int waveStartIndex = _FormatHeader.Length + 28;
                       
            int buffLength = buffer.Length;
            if (buffLength == 0)
                return -1;
            Seek((int)(position+waveStartIndex), SeekOrigin.Begin);
            Write(buffer);

            // Only writes that extend past the current end change the header. For example, with a
            // 16-byte format, size 600, position 500 and 200 bytes, the data goes at 544, the size
            // becomes 700, and 700 is returned.
            int deltaSize = (int)(position + buffLength - waveDataSize);

            // This is read before UpdateHeader moves the stream, so it is the offset just after
            // the written bytes, measured from the start of the audio.
            long deltaPosition = OutStream.Position - waveStartIndex;

            if (deltaSize > 0)
            {
                waveDataSize += deltaSize;
                UpdateHeader(waveDataSize);
            }
            return deltaPosition;
        }
        public IntPtr GetFormat()
        {
            int formatLength = _FormatHeader.Length;
            // The caller owns this unmanaged copy and must release it with Marshal.FreeHGlobal.
            IntPtr format = System.Runtime.InteropServices.Marshal.AllocHGlobal(formatLength);
            System.Runtime.InteropServices.Marshal.Copy(_FormatHeader, 0, format, formatLength);
            return format;
        }
        
    }
}
