namespace ObreTix.Audio
{
  /// <summary>
  /// State of the recorder or player device.
	/// </summary>
  public enum DeviceState
	{
    /// <summary>
    ///  Device is closed.
    /// </summary>
    Closed,
    /// <summary>
    /// Device is opened.
    /// </summary>
    Opened,
    /// <summary>
    /// Device is stopped.
    /// </summary>
    Stopped,
    /// <summary>
    /// Device is paused.
    /// </summary>
    Paused,
    /// <summary>
    /// Device is in progress.
    /// </summary>
    InProgress,
	}
}
