/*
 * A destination mixer line that also stores its index and the number of source lines connected to
 * it. Sources uses these to query each source once and caches the result.
 */
namespace ObreTix.Audio
{
	/// <summary>
	/// Provides details on a mixer line destination.
	/// </summary>
	public class DestinationLine : MixerLine
	{
		private const uint GetLineInfoSource = 1;

		private int _ndx;
		private int _connections;
		private MixerLine[] sls;

		internal DestinationLine(WinApi.MIXERLINE mxl, int mixerID, int ndx, int connections) : base(mxl,mixerID)
		{
			_ndx = ndx;
			_connections = connections;
		}

		/// <summary>
		/// Gets an array of source devices connected to the destination.
		/// </summary>
		public MixerLine[] Sources
		{
			get
			{
				if(sls == null)
				{
					// Sized by the connection count passed in; zero gives an empty cached array.
					MixerLine[] lines = new MixerLine[_connections];
					WinApi.MIXERLINE mxl = new WinApi.MIXERLINE();
					mxl.cbStruct = Helper.SizeOfMIXERLINE;
				
					for(int i=0;i<_connections;i++)
					{
						// Each source is requested by destination index and source number, reusing
						// one structure whose cbStruct is set once.
						mxl.dwDestination = _ndx;
						mxl.dwSource = i;
						Mixer.CheckMixerError(WinApi.mixerGetLineInfo((uint)MixerID, ref mxl, GetLineInfoSource));
						lines[i] = new MixerLine(mxl,MixerID);
					}
					sls = lines;
				}
				return sls;
			}
		}
	}
}
