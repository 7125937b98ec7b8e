/*
 * Wraps one mixer line record together with the ID of the mixer it belongs to, exposing its names,
 * channel count and line ID. On first access, Controls queries the line's controls and wraps each
 * one in a class chosen by its type code.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;

namespace ObreTix.Audio
{
	/// <summary>
	/// Provides details on a mixer line.
	/// </summary>
	public class MixerLine
	{
		/// <summary>
		/// Type codes for volume fader, mute switch and multiplexer; any other type gets the
		/// boolean wrapper.
		/// </summary>
		private const uint ControlTypeVolume = 0x50030001;
		private const uint ControlTypeMute = 0x20010002;
		private const uint ControlTypeMux = 0x70010001;

		private WinApi.MIXERLINE _mxl;
		private int _mixerID;
		/// <summary>
		/// Filled once on first access to Controls and reused afterwards.
		/// </summary>
		private MixerControl[] mcs;

		internal MixerLine(WinApi.MIXERLINE mxl, int mixerID)
		{
			_mxl = mxl;
			_mixerID = mixerID;
		}

		/// <summary>
		/// The number of separate channels associated with the line.
		/// </summary>
		public int Channels
		{
			get { return (int)_mxl.cChannels; }
		}

		/// <summary>
		/// The ID of the line. This identifies the line in calls to the mixerGetLineInfo function.
		/// </summary>
		public int MixerLineID
		{
			get { return (int)_mxl.dwLineID; }
		}
		
		/// <summary>
		/// Gets line name.
		/// </summary>
		public string Name
		{
			get { return _mxl.szName; }
		}

		/// <summary>
		/// Gets Mixer Device Name.
		/// </summary>
		/// <returns>Mixer Device Name.</returns>
		public override string ToString()
		{
			return _mxl.szName;
		}

		/// <summary>
		/// Gets the short name.
		/// </summary>
		public string ShortName
		{
			get { return _mxl.szShortName; }
		}

		/// <summary>
		/// Gets MixerID.
		/// </summary>
		public int MixerID
		{
			get { return _mixerID; }
		}

		private MixerControl CreateMixerControl(WinApi.MIXERCONTROL mc)
		{
			if(mc.dwControlType == ControlTypeVolume)
				return new MixerIntControl(this, mc);
			if(mc.dwControlType == ControlTypeMute)
				return new MixerMuteControl(this, mc);
			if(mc.dwControlType == ControlTypeMux)
				return new MixerListControl(this, mc);
			return new MixerBoolControl(this, mc);
		}

		/// <summary>
		/// Gets array of mixer controls.
		/// </summary>
		public MixerControl[] Controls
		{
			get
			{
				if(mcs == null)
				{
					// An empty array is cached when the line has no controls, and no native call
					// is made.
					MixerControl[] controls = new MixerControl[_mxl.cControls];
					
					if(_mxl.cControls>0)
					{
						IntPtr mixerControlsPtr = IntPtr.Zero;
						WinApi.MIXERLINECONTROLS mlc = new WinApi.MIXERLINECONTROLS();
						
						mlc.cbStruct = Helper.SizeOfMIXERLINECONTROLS;
						int cbmxctrl = Helper.SizeOfMIXERCONTROL;
						mlc.cbmxctrl = cbmxctrl;
						
						mlc.dwLineID = _mxl.dwLineID;
						mlc.cControls = _mxl.cControls;
						// One unmanaged block sized for all controls; after the query each entry
						// is read at offset i times the structure size.
						mixerControlsPtr = Marshal.AllocHGlobal(cbmxctrl*_mxl.cControls);
						mlc.pamxctrl = mixerControlsPtr;
						// Throws through CheckMixerError before any control is created if the
						// query fails.
						Mixer.CheckMixerError(WinApi.mixerGetLineControls(_mixerID, ref mlc, 0));
					
						for(int i=0;i<_mxl.cControls;i++)
						{
							WinApi.MIXERCONTROL mc = (WinApi.MIXERCONTROL)Marshal.PtrToStructure((IntPtr)(mixerControlsPtr.ToInt64()+cbmxctrl*i), Helper.typeOfMIXERCONTROL);
							MixerControl mcontrol = CreateMixerControl(mc);
							controls[i] = mcontrol;
						}
					}
					mcs = controls;
				}
				return mcs;
			}
		}
	}
}
