using System;
using System.Runtime.InteropServices;

namespace ObreTix.Audio
{
	/// <summary>
	/// A control of a mixer line; its value is read and written as one signed value for all
	/// channels.
	/// </summary>
	public class MixerControl
	{
		private MixerLine _mixerLine;
		internal WinApi.MIXERCONTROL _mc;

		internal MixerControl(MixerLine mixerLine, WinApi.MIXERCONTROL mc)
		{
			_mixerLine = mixerLine;
			_mc = mc;
		}

		/// <summary>
		/// Gets the line the control belongs to.
		/// </summary>
		public MixerLine MixerLine
		{
			get { return _mixerLine; }
		}

		/// <summary>
		/// Gets the ID of the mixer the control belongs to.
		/// </summary>
		public int MixerID
		{
			get { return _mixerLine.MixerID; }
		}

		/// <summary>
		/// Gets or sets the value of the control.
		/// </summary>
		public int Value
		{
			get { return GetValue(); }
			set { SetValue(value); }
		}

		protected virtual int GetValue()
		{
			WinApi.MIXERCONTROLDETAILS mxcd = GetDetails();
			try
			{
				Mixer.CheckMixerError(WinApi.mixerGetControlDetails(MixerID, ref mxcd, 0));
				return Marshal.ReadInt32(mxcd.paDetails);
			}
			finally
			{
				Marshal.FreeHGlobal(mxcd.paDetails);
			}
		}

		protected virtual void SetValue(int value)
		{
			WinApi.MIXERCONTROLDETAILS mxcd = GetDetails();
			try
			{
				Marshal.WriteInt32(mxcd.paDetails, value);
				Mixer.CheckMixerError(WinApi.mixerSetControlDetails(MixerID, ref mxcd, 0));
			}
			finally
			{
				Marshal.FreeHGlobal(mxcd.paDetails);
			}
		}

		private WinApi.MIXERCONTROLDETAILS GetDetails()
		{
			WinApi.MIXERCONTROLDETAILS mxcd = new WinApi.MIXERCONTROLDETAILS();
			mxcd.cbStruct = (uint)Helper.SizeOfMIXERCONTROLDETAILS;
			mxcd.dwControlID = _mc.dwControlID;
			mxcd.cChannels = 1;
			mxcd.cbDetails = (uint)Helper.SizeOfMIXERCONTROLDETAILS_SIGNED;
			mxcd.paDetails = Marshal.AllocHGlobal(Helper.SizeOfMIXERCONTROLDETAILS_SIGNED);
			return mxcd;
		}
	}
}
