/*
 * Mute switch of a mixer line, adding nothing to the boolean control it extends.
 */
namespace ObreTix.Audio
{
    public class MixerMuteControl : MixerBoolControl
    {
        internal MixerMuteControl(MixerLine mixerLine, WinApi.MIXERCONTROL mc)
            : base(mixerLine, mc)
        {

        }
    }
}
