using System;
using System.Windows.Forms;

namespace ObreTix.Audio
{
  /// <summary>
  /// Common flags that are used by the ACM functions.
  /// </summary>
	[Flags]
	internal enum AcmConvert
	{
		None				= 0x00000000,
		BlockAlign			= 0x00000004,
		Start				= 0x00000010,
		End					= 0x00000020,
	}
}
