/*
 * Immutable event data naming which control on which mixer changed; both IDs are set in the
 * constructor and can only be read afterwards.
 */
using System;

namespace ObreTix.Audio
{
	/// <summary>
	/// Control change event arguments.
	/// </summary>
	public class ControlChangeEventArgs : EventArgs
	{
		/// <summary>
		/// Set once by the constructor and never changed.
		/// </summary>
		private int _mixerID;
		private int _controlID;
		
		/// <summary>
		/// Create ControlChangeEventArgs object.
		/// </summary>
		/// <param name="mixerID">Mixer ID.</param>
		/// <param name="controlID">Control ID.</param>
		public ControlChangeEventArgs(int mixerID, int controlID)
		{
			_mixerID = mixerID;
			_controlID = controlID;
		}

		/// <summary>
		/// Gets MixerID.
		/// </summary>
		public int MixerID
		{
			get { return _mixerID; }
		}

		/// <summary>
		/// Gets ControlID.
		/// </summary>
		public int ControlID
		{
			get { return _controlID; }
		}
	}
}
