using System;
using System.IO;

namespace ObreTix.Audio
{
    /// <summary>
    /// Writes MP3 data to the stream.
    /// </summary>
    [System.ComponentModel.Description("Writes MP3 data to the stream.")]
    [CLSCompliant(true)]
    public class Mp3Writer : AudioWriter
	{
        /// <summary>
        /// Initializes a new instance of the <see cref="Mp3Writer"/> class.
        /// </summary>
        /// <param name="output">Stream for write MP3 data.</param>
        public Mp3Writer(Stream output) : base(output)
		{
        }
        /// <summary>
        /// Writes data to the end of the stream.
        /// </summary>
        /// <param name="buffer">Data to be written.</param>
        public override void WriteData(byte[] buffer)
        {
			int size = buffer.Length;
			if (size == 0)
			{
				return;
			}
            this.Seek(0, SeekOrigin.End);
            this.Write(buffer);
        }

        /// <summary>
        /// Writes data to the end of the stream.
        /// </summary>
        /// <param name="buffer">Data to be written.</param>
        /// <param name="position">Ignored; data is always appended.</param>
        /// <returns>Position of the stream after writing.</returns>
        public override long WriteData(byte[] buffer, long position)
        {
            this.Seek(0, SeekOrigin.End);
            this.Write(buffer);
            return OutStream.Position;
        }

        private byte[] ReadBytes(int count)
        {
            if (count < 0)
            {
                throw new ArgumentOutOfRangeException("count");    
            }

            byte[] data = new byte[count];

            var total = 0;
            do
            {
                var bytesRead = OutStream.Read(data, total, count);
                if (bytesRead == 0)
                {
                    break;
                }
                total += bytesRead;
                count -= bytesRead;
            } while (count > 0);
                
            if (total != data.Length)
            {
                var copy = new byte[total];
                Buffer.BlockCopy(data, 0, copy, 0, total);
                data = copy;
            }
            return data;
        }
        private int GetFormat(int blockSize,int _pos)
        {            
            this.BaseStream.Seek(_pos,SeekOrigin.Begin);
            int pos = 0;
            while(true)
            {
                if (this.BaseStream.Position > 3)
                {
                    this.BaseStream.Seek(-3,SeekOrigin.Current);
                }
                byte[] pBuffer1 = this.ReadBytes(blockSize);
                if (pBuffer1.Length < 4) return -1;
                for(int i=0;i<pBuffer1.Length-3;i++)
                {
                    if (Mp3Reader.IsHeader(pBuffer1,i))
                    {
                        IntPtr pFormat = Mp3Reader.GetMp3Format(pBuffer1,i);
                        if (pFormat != IntPtr.Zero)
                        {
                            _pos = pos + i;
                            return _pos;
                        }
                    }
                }
                pos = pos + pBuffer1.Length -3;
            }
        }
    }
}
