// Stand-in for Commons.Text's SmartStreamReader (not served): a line reader over a file that knows the
// byte offset of the next line, so log parsers can stop and later resume a growing file where they left.
// Lines are split on \n, \r\n or \r and decoded as UTF-8 (a UTF-8 byte order mark at the start is skipped).
using System;
using System.IO;
using System.Text;

namespace Commons.Text
{
    public class SmartStreamReader : StreamReader
    {
        private readonly FileStream _file;
        private readonly byte[] _buffer = new byte[65536];
        private long _bufferStart;
        private int _bufferLength;
        private int _bufferPos;

        public SmartStreamReader(string path)
            : this(path, FileMode.Open, FileAccess.Read, FileShare.Read)
        {
        }

        public SmartStreamReader(string path, FileMode mode, FileAccess access, FileShare share)
            : this(new FileStream(path, mode, access, share))
        {
        }

        private SmartStreamReader(FileStream file)
            : base(file, Encoding.UTF8, false)
        {
            _file = file;
        }

        /// <summary>Current length of the file in bytes.</summary>
        public long Length
        {
            get { return _file.Length; }
        }

        /// <summary>Byte offset of the next character to be read (after ReadLine: the start of the next line).</summary>
        public long Position
        {
            get { return _bufferStart + _bufferPos; }
            set
            {
                _file.Seek(value, SeekOrigin.Begin);
                _bufferStart = value;
                _bufferLength = 0;
                _bufferPos = 0;
            }
        }

        /// <summary>
        /// Moves to the first line that starts at or after the given byte offset (an offset inside a line
        /// skips the rest of that line) and returns that line's offset.
        /// </summary>
        public long AdjustPosition(long position)
        {
            if (position <= 0 || (position <= 3 && StartsWithByteOrderMark()))
            {
                Position = 0;
                return 0;
            }
            if (position >= Length)
            {
                Position = Length;
                return Position;
            }
            Position = position - 1;
            int previous = ReadByte();
            if (previous == '\n' || (previous == '\r' && PeekByte() != '\n'))
            {
                return Position;
            }
            ReadLineBytes(null);
            return Position;
        }

        public override int Peek()
        {
            long position = Position;
            int c = ReadChar();
            if (c >= 0)
            {
                Position = position;
            }
            return c;
        }

        public override int Read()
        {
            return ReadChar();
        }

        public override string ReadLine()
        {
            if (PeekByte() < 0)
            {
                return null;
            }
            bool atStart = Position == 0;
            MemoryStream line = new MemoryStream();
            ReadLineBytes(line);
            return Decode(line.GetBuffer(), (int)line.Length, atStart);
        }

        /// <summary>Reads up to and past the next line break, keeping the line's bytes in <paramref name="line"/> when given.</summary>
        private void ReadLineBytes(MemoryStream line)
        {
            int b;
            while ((b = ReadByte()) >= 0)
            {
                if (b == '\n')
                {
                    return;
                }
                if (b == '\r')
                {
                    if (PeekByte() == '\n')
                    {
                        ReadByte();
                    }
                    return;
                }
                if (line != null)
                {
                    line.WriteByte((byte)b);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _file.Dispose();
            }
            base.Dispose(disposing);
        }

        private bool StartsWithByteOrderMark()
        {
            Position = 0;
            return ReadByte() == 0xEF && ReadByte() == 0xBB && ReadByte() == 0xBF;
        }

        private static string Decode(byte[] bytes, int count, bool atStart)
        {
            int offset = 0;
            if (atStart && count >= 3 && bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF)
            {
                offset = 3;
            }
            return Encoding.UTF8.GetString(bytes, offset, count - offset);
        }

        private int ReadChar()
        {
            if (Position == 0 && PeekByte() == 0xEF)
            {
                byte[] bom = new byte[3];
                int n = 0;
                while (n < 3 && PeekByte() >= 0)
                {
                    bom[n++] = (byte)ReadByte();
                }
                if (n < 3 || bom[1] != 0xBB || bom[2] != 0xBF)
                {
                    Position = 0;
                }
            }
            int first = ReadByte();
            if (first < 0x80)
            {
                return first;
            }
            int extra = first >= 0xF0 ? 3 : first >= 0xE0 ? 2 : first >= 0xC0 ? 1 : 0;
            byte[] sequence = new byte[extra + 1];
            sequence[0] = (byte)first;
            int length = 1;
            while (length <= extra && PeekByte() >= 0x80 && PeekByte() < 0xC0)
            {
                sequence[length++] = (byte)ReadByte();
            }
            string text = Encoding.UTF8.GetString(sequence, 0, length);
            return text.Length > 0 ? text[0] : '\uFFFD';
        }

        private int PeekByte()
        {
            if (_bufferPos >= _bufferLength && !Fill())
            {
                return -1;
            }
            return _buffer[_bufferPos];
        }

        private int ReadByte()
        {
            if (_bufferPos >= _bufferLength && !Fill())
            {
                return -1;
            }
            return _buffer[_bufferPos++];
        }

        private bool Fill()
        {
            _bufferStart += _bufferLength;
            _bufferPos = 0;
            _bufferLength = _file.Read(_buffer, 0, _buffer.Length);
            return _bufferLength > 0;
        }
    }
}
