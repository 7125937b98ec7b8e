namespace ObreTix.Audio
{
	/// <summary>
	/// MixerIntControl class provides a fader (volume) for mono lines.
	/// </summary>
	public class MixerIntControl : MixerControl
	{
		internal MixerIntControl(MixerLine mixerLine, WinApi.MIXERCONTROL mc) : base(mixerLine, mc) { }
	}
}
