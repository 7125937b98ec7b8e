using System;

namespace ObreTix.Audio
{
  /// <summary>
  /// Interface for audio output streaming.
  /// </summary>
  public interface IAudioWriter
  {
    /// <summary>
    /// Writes data to the end of the stream.
    /// </summary>
    /// <param name="buffer">Buffer that will be written.</param>
    void WriteData(byte[] buffer);
    /// <summary>
    /// Writes a buffer to current position.
    /// </summary>
    /// <param name="buffer">Buffer that will be written.</param>
    /// <param name="position">Position at the stream</param>
    long WriteData(byte[] buffer, long position);
  }
}
