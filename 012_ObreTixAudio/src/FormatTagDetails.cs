/*
 * Value types describing an ACM format tag and one concrete format under a tag, as filled in by
 * driver enumeration. Both sort through IComparable. Tags sort by name; formats sort by reading
 * the WaveFormat behind FormatHandle and comparing tag, sample rate, bits, channels and byte rate
 * in that order. FormatDetails.ToString can put the tag name first, looking it up through the
 * compression manager and caching it in the struct.
 */
using System;
using System.Runtime;
using System.ComponentModel;

namespace ObreTix.Audio
{
	/// <summary>
	/// The FormatTagDetails structure details a waveform-audio format tag for an ACM driver.
	/// Based on ACM_FORMATTAGDETAILSA structure.
	/// </summary>
	[CLSCompliant(true)]
	[Description("The FormatTagDetails structure details a waveform-audio format tag for an ACM driver.")]
	public struct FormatTagDetails : IComparable
	{
		/// <summary>
		/// Index of the format tag for which details will be retrieved. The index ranges from zero to one less than the number of format tags supported by an ACM driver.
		/// </summary>
		[Description("Index of the format tag for which details will be retrieved. The index ranges from zero to one less than the number of format tags supported by an ACM driver.")]
		public int FormatTagIndex;
		/// <summary>
		/// Waveform-audio format tag that the FormatTagDetails structure describes.
		/// </summary>
		[Description("Waveform-audio format tag that the FormatTagDetails structure describes.")]
		public int FormatTag;
		
		/// <summary>
		/// Largest total size in bytes of the waveform-audio format of the FormatTag type.
		/// For example, this member will be 16 for PCM and 50 for ADPCM.
		/// </summary>
		[Description("Largest total size in bytes of the waveform-audio format of the FormatTag type. For example, this member will be 16 for PCM and 50 for ADPCM.")]
		public int FormatSize;
		
		/// <summary>
		/// Driver-support flags specific to the format tag.
		/// </summary>
		[Description("Driver-support flags specific to the format tag.")]
		public int Support;
		
		/// <summary>
		/// Number of standard formats of the FormatTag type; that is, the combination of all
		/// sample rates, bits per sample, channels, and so on.
		/// This value can specify all formats supported by the driver, but not necessarily.
		/// </summary>
		[Description("Number of standard formats of the FormatTag type; that is, the combination of all sample rates, bits per sample, channels, and so on. This value can specify all formats supported by the driver, but not necessarily.")]
		public int StandardFormats;
		
		/// <summary>
		/// String that describes the FormatTag type.
		/// </summary>
		[Description("String that describes the FormatTag type.")]
		public string FormatTagName;

		/// <summary>
		/// Driver number.
		/// </summary>
		public int Driver;

		#region IComparable Members

		int IComparable.CompareTo(object obj)
		{
			// Orders tags by FormatTagName with culture-sensitive string comparison; any other
			// object compares as equal, and a null name on this side throws.
			if(obj is FormatTagDetails)
			{
				FormatTagDetails ftd = (FormatTagDetails) obj;
				return FormatTagName.CompareTo(ftd.FormatTagName);
			}
			return 0;
		}

		#endregion

		#region Overrides
		/// <summary>
		/// FormatTagName property.
		/// </summary>
		public override string ToString()
		{
			// Returns the tag name as it is, which may be null.
			return FormatTagName;
		}
		#endregion
	}

	/// <summary>
	/// The FormatDetails structure details a waveform-audio format for a specific format tag for an ACM (AudioCompressionManager) driver.
	/// Based on ACMFORMATDETAILS structure.
	/// </summary>
	[CLSCompliant(true)]
	[Description("The FormatDetails structure details a waveform-audio format for a specific format tag for an ACM " +
	"(AudioCompressionManager) driver.")]
	public struct FormatDetails : IComparable
	{
		/// <summary>
		/// _formatTagName caches the tag name on the first ToString with ShowFormatTag; because
		/// this is a struct, the cache lives only in the copy that computed it.
		/// </summary>
		private bool _showFormatTag;
		private string _formatTagName;
		/// <summary>
		/// Index of the format to retrieve details for.
		/// The index ranges from zero to one less than the number of standard formats supported by an ACM driver for a format tag.
		/// </summary>
		[Description("Index of the format to retrieve details for. The index ranges from zero to one less than the number of standard formats supported by an ACM driver for a format tag.")]
		public int FormatIndex;
		
		/// <summary>
		/// Waveform-audio format tag that the FormatDetails structure describes.
		/// </summary>
		[Description("Waveform-audio format tag that the FormatDetails structure describes.")]
		public int FormatTag;
		
		/// <summary>
		/// Driver-support flags specific to the specified format.
		/// </summary>
		[Description("Driver-support flags specific to the specified format.")]
		public int Support;
		
		/// <summary>
		/// Handle of the format structure that will receive the format details.
		/// </summary>
		[Description("Handle of the format structure that will receive the format details.")]
		public IntPtr FormatHandle;
		
		/// <summary>
		/// String that describes the format for the FormatTag type.
		/// </summary>
		[Description("String that describes the format for the FormatTag type.")]
		public string FormatName;

		/// <summary>
		/// Driver number.
		/// </summary>
		public int Driver;

		#region IComparable Members

		int IComparable.CompareTo(object obj)
		{
			// Both FormatHandle values are read, so both must point at valid formats; any other
			// object compares as equal.
			if(obj is FormatDetails)
			{
				FormatDetails fd = (FormatDetails) obj;
				WaveFormat left = AudioCompressionManager.GetWaveFormat(FormatHandle);
				WaveFormat right = AudioCompressionManager.GetWaveFormat(fd.FormatHandle);
				int retval = left.wFormatTag.CompareTo(right.wFormatTag);
				if(retval == 0)
				{
					// Ties go on to the next field, e.g. two 44100 Hz PCM formats are then ordered
					// by bits, so 8-bit sorts before 16-bit.
					retval = left.nSamplesPerSec.CompareTo(right.nSamplesPerSec);
					if( retval == 0)
					{
						retval = left.wBitsPerSample.CompareTo(right.wBitsPerSample);
						
						if(retval == 0)
						{
							retval = left.nChannels.CompareTo(right.nChannels);
							
							if(retval == 0)
							{
								retval = left.nAvgBytesPerSec.CompareTo(right.nAvgBytesPerSec);
							}							
						}
					}
				}
				return retval;
			}
			return 0;
		}

		/// <summary>
		/// Sets true to render format name with format tag or
		/// renders format name only.
		/// </summary>
		public bool ShowFormatTag
		{
			get
			{
				return _showFormatTag;
			}
			set
			{
				_showFormatTag = value;
			}
		}
		#endregion
		
		#region Overrides
		public override string ToString()
		{
			// Without ShowFormatTag only the format name is shown.
			if(!_showFormatTag)
				return FormatName;
			
			if(_formatTagName==null)
			{
				// The tag name is looked up by tag and driver number only once per struct copy.
				FormatTagDetails ftd = AudioCompressionManager.GetFormatTagDetails(FormatTag, Driver);
				_formatTagName = ftd.FormatTagName;
			}
			// Tag name first, then the format name, separated by one space.
			return string.Format("{0} {1}",_formatTagName, FormatName);
		}
		#endregion
	}
}
