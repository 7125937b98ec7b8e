namespace ObreTix.Audio
{
    /// <summary>
    /// MixerBoolControl class provides a checkbox for mono lines.
    /// </summary>
    public class MixerBoolControl : MixerControl
    {
        internal MixerBoolControl(MixerLine mixerLine, WinApi.MIXERCONTROL mc) : base(mixerLine, mc) { }
    }
}
