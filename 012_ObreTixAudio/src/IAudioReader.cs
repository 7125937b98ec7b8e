using System;

namespace ObreTix.Audio
{
  /// <summary>
  /// Interface from Sound Player.
  /// </summary>
  public interface IAudioReader
  {
    /// <summary>
    /// Closes audio reader stream.
    /// </summary>
    void Close();
    /// <summary>
    /// Calculate milliseconds to bytes.
    /// </summary>
    /// <param name="milliseconds">Milliseconds</param>
    int Milliseconds2Bytes(int milliseconds);
    /// <summary>
    /// Gets the format of audio stream.
    /// </summary>
    IntPtr ReadFormat();
    /// <summary>
    /// Reads an audio data.
    /// </summary>
    byte[] ReadData();
    /// <summary>
    /// Gets an audio duration in milliseconds.
    /// </summary>
    int GetDurationInMS();
    /// <summary>
    /// Gets the length of stream in bytes.
    /// </summary>
    int GetLengthInBytes();
    /// <summary>
    /// Reads a buffer with skiping.
    /// </summary>
    /// <param name="skipSeconds">Skip seconds.</param>
    byte[] ReadData(int skipSeconds);
    /// <summary>
    /// Reads a buffer with skiping in bytes.
    /// </summary>
    /// <param name="skipBytes">Skip bytes.</param>
    byte[] ReadDataInBytes(int skipBytes);
    /// <summary>
    /// Reads a buffer with skiping.
    /// </summary>
    /// <param name="skipSeconds">Skip seconds.</param>
    /// <param name="readSeconds">Read seconds.</param>
    byte[] ReadData(int skipSeconds, int readSeconds);
    /// <summary>
    /// Reads a buffer with skiping in bytes.
    /// </summary>
    /// <param name="skipBytes">Skip bytes.</param>
    /// <param name="readBytes">Read bytes.</param>
    byte[] ReadDataInBytes(int skipBytes, int readBytes);
  }
}
