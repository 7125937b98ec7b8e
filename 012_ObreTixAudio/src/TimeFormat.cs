using System;

namespace ObreTix.Audio
{
  /// <summary>
  /// Specifies time format.
  /// </summary>
  [CLSCompliant(true)]
  public enum TimeFormat: int
  {
    /// <summary>
    /// Time format is milliseconds.
    /// </summary>
    Milliseconds = 1,
    /// <summary>
    /// Time format is samples.
    /// </summary>
    Samples = 2,
    /// <summary>
    /// Time format is bytes.
    /// </summary>
    Bytes = 4
  }
}
