namespace ObreTix.Audio
{
	/// <summary>
	/// Audio stream that can be both read and written.
	/// </summary>
	public interface IAudioReadWriter : IAudioReader, IAudioWriter
	{
	}
}
