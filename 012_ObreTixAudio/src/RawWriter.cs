using System;
using System.ComponentModel;
using System.IO;

namespace ObreTix.Audio
{
  /// <summary>
  /// Writes an audio data to the headerless stream.
  /// </summary>
  [CLSCompliant(true)]
  [Description("Writes an audio data to the headerless stream. Slinear, Gsm, A-law, mu-law etc.")]
  public class RawWriter: AudioWriter
  {
    /// <summary>
    /// Class constructor
    /// </summary>
    /// <param name="output">Stream that will be writed.</param>
    public RawWriter(Stream output)
      :base(output)
    {
    }
    /// <summary>
    /// Writes data to the end of the stream.
    /// </summary>
    /// <param name="buffer">Buffer that will be written.</param>
    public override void WriteData(byte[] buffer)
    {
      int length = buffer.Length;
      if (length == 0) return;

      Seek(0, SeekOrigin.End);
      Write(buffer);
    }
    /// <summary>
    /// Writes a buffer to current position.
    /// </summary>
    /// <param name="buffer">Buffer that will be written.</param>
    /// <param name="position">Position at the stream</param>
    public override long WriteData(byte[] buffer, long position)
    {
      int length = buffer.Length;
      if (length == 0) return -1;

      Seek((int)position, SeekOrigin.Begin);
      Write(buffer);
      return OutStream.Position;
    }
  }
}
