/*
 * Declarations of the Windows multimedia API the library calls: waveform-audio output and input,
 * the mixer, MCI command strings (winmm.dll), the audio compression manager (msacm32.dll), AVI file
 * streams (avifil32.dll) and the DirectShow multimedia-stream COM interfaces. Handles are held in
 * 32-bit integers as the callers keep them.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ObreTix.Audio
{
	/// <summary>
	/// Windows multimedia API declarations.
	/// </summary>
	internal class WinApi
	{
		const string Winmm = "winmm.dll";
		const string Msacm = "msacm32.dll";
		const string Avifil = "avifil32.dll";

		#region Constants
		public const int MMSYSERR_NOERROR = 0;
		public const int CALLBACK_NULL = 0;
		public const int WaveMapper = -1;
		public const short WAVE_FORMAT_PCM = 1;

		public const int MM_MIXM_LINE_CHANGE = 0x3D0;
		public const int MM_MIXM_CONTROL_CHANGE = 0x3D1;
		public const uint MIXER_GETLINEINFOF_COMPONENTTYPE = 3;

		public const int ACM_STREAMOPEN_NONREALTIME = 0x00000004;
		public const int ACMSTREAMHEADER_STATUSF_DONE = 0x00010000;
		public const int ACM_METRIC_MAX_SIZE_FORMAT = 50;
		public const int ACM_FORMATTAGDETAILSF_FORMATTAG = 0x00000001;
		public const int ACM_FORMATENUMF_WFORMATTAG = 0x00010000;
		public const int ACM_FORMATENUMF_NCHANNELS = 0x00020000;
		public const int ACM_FORMATENUMF_NSAMPLESPERSEC = 0x00040000;
		public const int ACM_FORMATENUMF_WBITSPERSAMPLE = 0x00080000;
		public const int ACM_FORMATSUGGESTF_WFORMATTAG = 0x00010000;

		/// <summary>mmioFOURCC('a', 'u', 'd', 's').</summary>
		public const int streamtypeAUDIO = 0x73647561;
		#endregion

		#region Structures
		/// <summary>WAVEHDR.</summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WaveHdr
		{
			public IntPtr lpData;
			public int dwBufferLength;
			public int dwBytesRecorded;
			public IntPtr dwUser;
			public int dwFlags;
			public int dwLoops;
			public IntPtr lpNext;
			public IntPtr reserved;
		}

		/// <summary>WAVEFORMATEX.</summary>
		[StructLayout(LayoutKind.Sequential, Pack = 2)]
		public struct WaveFormatEx
		{
			public short wFormatTag;
			public short nChannels;
			public int nSamplesPerSec;
			public int nAvgBytesPerSec;
			public short nBlockAlign;
			public short wBitsPerSample;
			public short cbSize;
		}

		/// <summary>MMTIME: the time format followed by an 8-byte union.</summary>
		[StructLayout(LayoutKind.Explicit, Size = 12)]
		public struct MmTime
		{
			[FieldOffset(0)] public TimeFormat wType;
			[FieldOffset(4)] public int ms;
			[FieldOffset(4)] public int sample;
			[FieldOffset(4)] public int cb;
		}

		/// <summary>WAVEOUTCAPSA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct WaveOutCaps
		{
			public short wMid;
			public short wPid;
			public int vDriverVersion;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string szPname;
			public int dwFormats;
			public short wChannels;
			public short wReserved1;
			public int dwSupport;
		}

		/// <summary>WAVEINCAPSA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct WaveInCaps
		{
			public short wMid;
			public short wPid;
			public int vDriverVersion;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string szPname;
			public int dwFormats;
			public short wChannels;
			public short wReserved1;
		}

		/// <summary>MIXERCAPSA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct MIXERCAPS
		{
			public short wMid;
			public short wPid;
			public int vDriverVersion;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string szPname;
			public int fdwSupport;
			public int cDestinations;
		}

		/// <summary>MIXERLINEA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct MIXERLINE
		{
			public int cbStruct;
			public int dwDestination;
			public int dwSource;
			public uint dwLineID;
			public int fdwLine;
			public IntPtr dwUser;
			public MIXERLINE_COMPONENTTYPE dwComponentType;
			public uint cChannels;
			public int cConnections;
			public int cControls;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string szShortName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
			public string szName;
			public int dwType;
			public int dwDeviceID;
			public short wMid;
			public short wPid;
			public int vDriverVersion;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string szPname;
		}

		/// <summary>MIXERLINECONTROLSA; dwControlID shares its place with dwControlType.</summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct MIXERLINECONTROLS
		{
			public int cbStruct;
			public uint dwLineID;
			public uint dwControlID;
			public int cControls;
			public int cbmxctrl;
			public IntPtr pamxctrl;
		}

		/// <summary>MIXERCONTROLA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct MIXERCONTROL
		{
			public int cbStruct;
			public uint dwControlID;
			public uint dwControlType;
			public int fdwControl;
			public uint cMultipleItems;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
			public string szShortName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
			public string szName;
			public int lMinimum;
			public int lMaximum;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
			public int[] dwReservedBounds;
			public int cSteps;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
			public int[] dwReservedMetrics;
		}

		/// <summary>MIXERCONTROLDETAILS; cMultipleItems shares its place with hwndOwner.</summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct MIXERCONTROLDETAILS
		{
			public uint cbStruct;
			public uint dwControlID;
			public uint cChannels;
			public IntPtr hwndOwner;
			public uint cbDetails;
			public IntPtr paDetails;

			public uint cMultipleItems
			{
				get { return (uint)hwndOwner.ToInt64(); }
				set { hwndOwner = new IntPtr(value); }
			}
		}

		/// <summary>MIXERCONTROLDETAILS_SIGNED.</summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct MIXERCONTROLDETAILS_SIGNED
		{
			public int lValue;
		}

		/// <summary>MIXERCONTROLDETAILS_LISTTEXTA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct MIXERCONTROLDETAILS_LISTTEXT
		{
			public uint dwParam1;
			public uint dwParam2;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
			public string szName;
		}

		/// <summary>ACMSTREAMHEADER.</summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct AcmStreamHeader
		{
			public int cbStruct;
			public int fdwStatus;
			public IntPtr dwUser;
			public IntPtr pbSrc;
			public int cbSrcLength;
			public int cbSrcLengthUsed;
			public IntPtr dwSrcUser;
			public IntPtr pbDst;
			public int cbDstLength;
			public int cbDstLengthUsed;
			public IntPtr dwDstUser;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
			public int[] dwReservedDriver;
		}

		/// <summary>ACMFORMATTAGDETAILSA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct AcmFormatTagDetails
		{
			public int cbStruct;
			public int dwFormatTagIndex;
			public int dwFormatTag;
			public int cbFormatSize;
			public int fdwSupport;
			public int cStandardFormats;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
			public string szFormatTag;
		}

		/// <summary>ACMFORMATDETAILSA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct AcmFormatDetails
		{
			public int cbStruct;
			public int dwFormatIndex;
			public int dwFormatTag;
			public int fdwSupport;
			public IntPtr pwfx;
			public int cbwfx;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string szFormat;
		}

		/// <summary>ACMDRIVERDETAILSA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct AcmDriverDetails
		{
			public int cbStruct;
			public int fccType;
			public int fccComp;
			public short wMid;
			public short wPid;
			public int vdwACM;
			public int vdwDriver;
			public int fdwSupport;
			public int cFormatTags;
			public int cFilterTags;
			public IntPtr hicon;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
			public string szShortName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string szLongName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szCopyright;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string szLicensing;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
			public string szFeatures;
		}

		/// <summary>ACMFORMATCHOOSEA.</summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
		public struct AcmFormatChoose
		{
			public int cbStruct;
			public int fdwStyle;
			public IntPtr hwndOwner;
			public IntPtr pwfx;
			public int cbwfx;
			public string pszTitle;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 48)]
			public string szFormatTag;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string szFormat;
			public string pszName;
			public int cchName;
			public int fdwEnum;
			public IntPtr pwfxEnum;
			public IntPtr hInstance;
			public string pszTemplateName;
			public IntPtr lCustData;
			public IntPtr pfnHook;
		}
		#endregion

		#region Enumerations
		/// <summary>Object kinds and callback flag of the mixer functions.</summary>
		[Flags]
		public enum MIXER_OBJECTF : uint
		{
			MIXER_OBJECTF_HANDLE = 0x80000000,
			MIXER_OBJECTF_MIXER = 0x00000000,
			MIXER_OBJECTF_HMIXER = MIXER_OBJECTF_HANDLE | MIXER_OBJECTF_MIXER,
			MIXER_OBJECTF_WAVEOUT = 0x10000000,
			MIXER_OBJECTF_HWAVEOUT = MIXER_OBJECTF_HANDLE | MIXER_OBJECTF_WAVEOUT,
			MIXER_OBJECTF_WAVEIN = 0x20000000,
			MIXER_OBJECTF_HWAVEIN = MIXER_OBJECTF_HANDLE | MIXER_OBJECTF_WAVEIN,
			CALLBACK_WINDOW = 0x00010000
		}

		/// <summary>Mixer line component types.</summary>
		public enum MIXERLINE_COMPONENTTYPE : uint
		{
			DST_UNDEFINED = 0,
			DST_DIGITAL = 1,
			DST_LINE = 2,
			DST_MONITOR = 3,
			DST_SPEAKERS = 4,
			DST_HEADPHONES = 5,
			DST_TELEPHONE = 6,
			DST_WAVEIN = 7,
			DST_VOICEIN = 8,
			SRC_UNDEFINED = 0x1000,
			SRC_DIGITAL = 0x1001,
			SRC_LINE = 0x1002,
			SRC_MICROPHONE = 0x1003,
			SRC_SYNTHESIZER = 0x1004,
			SRC_COMPACTDISC = 0x1005,
			SRC_TELEPHONE = 0x1006,
			SRC_PCSPEAKER = 0x1007,
			SRC_WAVEOUT = 0x1008,
			SRC_AUXILIARY = 0x1009,
			SRC_ANALOG = 0x100A
		}
		#endregion

		#region Delegates
		/// <summary>Raised with a pointer to a finished WAVEHDR.</summary>
		public delegate void HeaderEventHandler(object sender, IntPtr hdrPtr);
		public delegate void waveOutProc(int hwo, int uMsg, int dwInstance, IntPtr hdr, int dwParam2);
		public delegate void waveInProc(IntPtr hdrvr, int uMsg, GCHandle dwUser, ref WaveHdr wavhdr, int dwParam2);
		public delegate void AcmStreamCallback(IntPtr has, int uMsg, IntPtr dwInstance, IntPtr lParam1, IntPtr lParam2);
		public delegate bool AcmFormatEnumCallback(IntPtr hadid, ref AcmFormatDetails pafd, IntPtr dwInstance, int fdwSupport);
		#endregion

		#region waveOut
		[DllImport(Winmm)]
		public static extern int waveOutGetNumDevs();
		[DllImport(Winmm, EntryPoint = "waveOutGetDevCapsA", CharSet = CharSet.Ansi)]
		public static extern int waveOutGetDevCaps(int uDeviceID, ref WaveOutCaps pwoc, int cbwoc);
		[DllImport(Winmm, EntryPoint = "waveOutGetErrorTextA", CharSet = CharSet.Ansi)]
		public static extern int waveOutGetErrorText(int mmrError, StringBuilder pszText, int cchText);
		[DllImport(Winmm)]
		public static extern int waveOutOpen(ref int phwo, uint uDeviceID, IntPtr pwfx, waveOutProc dwCallback, IntPtr dwInstance, int fdwOpen);
		[DllImport(Winmm)]
		public static extern int waveOutOpen(ref int phwo, uint uDeviceID, IntPtr pwfx, IntPtr dwCallback, IntPtr dwInstance, int fdwOpen);
		[DllImport(Winmm)]
		public static extern int waveOutClose(int hwo);
		[DllImport(Winmm)]
		public static extern int waveOutPrepareHeader(int hwo, ref WaveHdr pwh, int cbwh);
		[DllImport(Winmm)]
		public static extern int waveOutUnprepareHeader(int hwo, ref WaveHdr pwh, int cbwh);
		[DllImport(Winmm)]
		public static extern int waveOutWrite(int hwo, ref WaveHdr pwh, int cbwh);
		[DllImport(Winmm)]
		public static extern int waveOutPause(int hwo);
		[DllImport(Winmm)]
		public static extern int waveOutRestart(int hwo);
		[DllImport(Winmm)]
		public static extern int waveOutReset(int hwo);
		[DllImport(Winmm)]
		public static extern int waveOutGetPosition(int hwo, ref MmTime pmmt, int cbmmt);
		[DllImport(Winmm)]
		public static extern int waveOutSetVolume(int hwo, uint dwVolume);
		[DllImport(Winmm)]
		public static extern int waveOutGetVolume(int hwo, ref uint pdwVolume);
		#endregion

		#region waveIn
		[DllImport(Winmm)]
		public static extern int waveInGetNumDevs();
		[DllImport(Winmm, EntryPoint = "waveInGetDevCapsA", CharSet = CharSet.Ansi)]
		public static extern int waveInGetDevCaps(int uDeviceID, out WaveInCaps pwic, int cbwic);
		[DllImport(Winmm, EntryPoint = "waveInGetErrorTextA", CharSet = CharSet.Ansi)]
		public static extern int waveInGetErrorText(int mmrError, StringBuilder pszText, int cchText);
		[DllImport(Winmm)]
		public static extern int waveInOpen(out int phwi, uint uDeviceID, IntPtr pwfx, waveInProc dwCallback, GCHandle dwInstance, int fdwOpen);
		[DllImport(Winmm)]
		public static extern int waveInOpen(out int phwi, uint uDeviceID, IntPtr pwfx, IntPtr dwCallback, IntPtr dwInstance, int fdwOpen);
		[DllImport(Winmm)]
		public static extern int waveInClose(int hwi);
		[DllImport(Winmm)]
		public static extern int waveInPrepareHeader(int hwi, ref WaveHdr pwh, int cbwh);
		[DllImport(Winmm)]
		public static extern int waveInUnprepareHeader(int hwi, ref WaveHdr pwh, int cbwh);
		[DllImport(Winmm)]
		public static extern int waveInAddBuffer(int hwi, ref WaveHdr pwh, int cbwh);
		[DllImport(Winmm)]
		public static extern int waveInStart(int hwi);
		[DllImport(Winmm)]
		public static extern int waveInStop(int hwi);
		[DllImport(Winmm)]
		public static extern int waveInReset(int hwi);
		[DllImport(Winmm)]
		public static extern int waveInGetPosition(int hwi, out MmTime pmmt, int cbmmt);
		#endregion

		#region mixer
		[DllImport(Winmm)]
		public static extern int mixerGetNumDevs();
		[DllImport(Winmm, EntryPoint = "mixerGetDevCapsA", CharSet = CharSet.Ansi)]
		public static extern int mixerGetDevCaps(uint uMxId, ref MIXERCAPS pmxcaps, int cbmxcaps);
		[DllImport(Winmm)]
		public static extern int mixerOpen(ref int phmx, int uMxId, IntPtr dwCallback, IntPtr dwInstance, MIXER_OBJECTF fdwOpen);
		[DllImport(Winmm)]
		public static extern int mixerClose(int hmx);
		[DllImport(Winmm)]
		public static extern int mixerGetID(int hmxobj, ref int puMxId, MIXER_OBJECTF fdwId);
		[DllImport(Winmm, EntryPoint = "mixerGetLineInfoA", CharSet = CharSet.Ansi)]
		public static extern int mixerGetLineInfo(uint hmxobj, ref MIXERLINE pmxl, uint fdwInfo);
		[DllImport(Winmm, EntryPoint = "mixerGetLineControlsA", CharSet = CharSet.Ansi)]
		public static extern int mixerGetLineControls(int hmxobj, ref MIXERLINECONTROLS pmxlc, int fdwControls);
		[DllImport(Winmm, EntryPoint = "mixerGetControlDetailsA", CharSet = CharSet.Ansi)]
		public static extern int mixerGetControlDetails(int hmxobj, ref MIXERCONTROLDETAILS pmxcd, uint fdwDetails);
		[DllImport(Winmm)]
		public static extern int mixerSetControlDetails(int hmxobj, ref MIXERCONTROLDETAILS pmxcd, uint fdwDetails);
		#endregion

		#region MCI
		[DllImport(Winmm, EntryPoint = "mciSendStringA", CharSet = CharSet.Ansi)]
		public static extern int mciSendString(string lpstrCommand, StringBuilder lpstrReturnString, int uReturnLength, int hwndCallback);
		[DllImport(Winmm, EntryPoint = "mciGetErrorStringA", CharSet = CharSet.Ansi)]
		public static extern int mciGetErrorString(int mcierr, StringBuilder pszText, int cchText);
		#endregion

		#region ACM
		[DllImport(Msacm)]
		public static extern int acmMetrics(IntPtr hao, int uMetric, ref int pMetric);
		[DllImport(Msacm, EntryPoint = "acmFormatTagDetailsA", CharSet = CharSet.Ansi)]
		public static extern int acmFormatTagDetails(IntPtr had, ref AcmFormatTagDetails paftd, int fdwDetails);
		[DllImport(Msacm, EntryPoint = "acmFormatEnumA", CharSet = CharSet.Ansi)]
		public static extern int acmFormatEnum(IntPtr had, ref AcmFormatDetails pafd, AcmFormatEnumCallback fnCallback, IntPtr dwInstance, int fdwEnum);
		[DllImport(Msacm)]
		public static extern int acmFormatSuggest(IntPtr had, IntPtr pwfxSrc, IntPtr pwfxDst, int cbwfxDst, int fdwSuggest);
		[DllImport(Msacm)]
		public static extern int acmStreamOpen(ref IntPtr phas, int had, IntPtr pwfxSrc, IntPtr pwfxDst, IntPtr pwfltr, AcmStreamCallback dwCallback, IntPtr dwInstance, int fdwOpen);
		[DllImport(Msacm)]
		public static extern int acmStreamSize(IntPtr has, int cbInput, ref int pdwOutputBytes, int fdwSize);
		[DllImport(Msacm)]
		public static extern int acmStreamPrepareHeader(IntPtr has, ref AcmStreamHeader pash, int fdwPrepare);
		[DllImport(Msacm)]
		public static extern int acmStreamUnprepareHeader(IntPtr has, ref AcmStreamHeader pash, int fdwUnprepare);
		[DllImport(Msacm)]
		public static extern int acmStreamConvert(IntPtr has, ref AcmStreamHeader pash, int fdwConvert);
		[DllImport(Msacm)]
		public static extern int acmStreamClose(IntPtr has, int fdwClose);
		#endregion

		#region AVI
		[DllImport(Avifil)]
		public static extern void AVIFileInit();
		[DllImport(Avifil)]
		public static extern void AVIFileExit();
		[DllImport(Avifil, CharSet = CharSet.Ansi)]
		public static extern int AVIFileOpen(ref int ppfile, string szFile, int uMode, int pclsidHandler);
		[DllImport(Avifil)]
		public static extern int AVIFileRelease(int pfile);
		[DllImport(Avifil)]
		public static extern int AVIFileGetStream(int pfile, out IntPtr ppavi, int fccType, int lParam);
		[DllImport(Avifil)]
		public static extern int AVIStreamReadFormat(IntPtr pavi, int lPos, IntPtr lpFormat, ref int lpcbFormat);
		[DllImport(Avifil)]
		public static extern int AVIStreamRead(IntPtr pavi, int lStart, int lSamples, IntPtr lpBuffer, int cbBuffer, ref int plBytes, ref int plSamples);
		[DllImport(Avifil)]
		public static extern int AVIStreamLength(IntPtr pavi);
		[DllImport(Avifil)]
		public static extern int AVIStreamTimeToSample(IntPtr pavi, int lTime);
		[DllImport(Avifil)]
		public static extern int AVIStreamSampleToTime(IntPtr pavi, int lSample);
		#endregion

		#region DirectShow multimedia streaming
		/// <summary>HRESULT values of the multimedia-stream interfaces.</summary>
		public class MSStatus
		{
			public const int SOK = 0;
			public const int SFALSE = 1;

			public static bool Succeed(int hr)
			{
				return hr >= 0;
			}
		}

		/// <summary>Purpose IDs of media streams.</summary>
		public class MSPurposeId
		{
			public static readonly Guid PrimaryAudio = new Guid("a35ff56b-9fda-11d0-8fdf-00c04fd9189d");
		}

		public enum STREAM_TYPE
		{
			STREAMTYPE_READ = 0,
			STREAMTYPE_WRITE = 1,
			STREAMTYPE_TRANSFORM = 2
		}

		public delegate void PAPCFUNC(IntPtr dwParam);

		[ComImport, Guid("56a868a9-0ad4-11ce-b03a-0020af0ba770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IGraphBuilder
		{
		}

		[ComImport, Guid("b502d1bd-9a57-11d0-8fde-00c04fd9189d"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IMediaStream
		{
			[PreserveSig] int GetMultiMediaStream(out IntPtr ppMultiMediaStream);
			[PreserveSig] int GetInformation(out Guid pPurposeId, out int pType);
			[PreserveSig] int SetSameFormat(IntPtr pStreamThatHasDesiredFormat, int dwFlags);
			[PreserveSig] int AllocateSample(int dwFlags, out IntPtr ppSample);
			[PreserveSig] int CreateSharedSample(IntPtr pExistingSample, int dwFlags, out IntPtr ppNewSample);
			[PreserveSig] int SendEndOfStream(int dwFlags);
		}

		[ComImport, Guid("bebe595c-9a6f-11d0-8fde-00c04fd9189d"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IAMMultiMediaStream
		{
			[PreserveSig] int GetInformation(out int pdwFlags, out STREAM_TYPE pStreamType);
			[PreserveSig] int GetMediaStream([MarshalAs(UnmanagedType.LPStruct)] Guid idPurpose, out IMediaStream ppMediaStream);
			[PreserveSig] int EnumMediaStreams(int Index, out IMediaStream ppMediaStream);
			[PreserveSig] int GetState(out int pCurrentState);
			[PreserveSig] int SetState(int NewState);
			[PreserveSig] int GetTime(out long pCurrentTime);
			[PreserveSig] int GetDuration(out long pDuration);
			[PreserveSig] int Seek(long SeekTime);
			[PreserveSig] int GetEndOfStreamEventHandle(out IntPtr phEOS);
			[PreserveSig] int Initialize(STREAM_TYPE StreamType, int dwFlags, IGraphBuilder pFilterGraph);
			[PreserveSig] int GetFilterGraph(out IGraphBuilder ppGraphBuilder);
			[PreserveSig] int GetFilter(out IntPtr ppFilter);
			[PreserveSig] int AddMediaStream([MarshalAs(UnmanagedType.IUnknown)] object pStreamObject, [MarshalAs(UnmanagedType.LPStruct)] Guid PurposeId, int dwFlags, out IMediaStream ppNewStream);
			[PreserveSig] int OpenFile([MarshalAs(UnmanagedType.LPWStr)] string pszFileName, int dwFlags);
			[PreserveSig] int OpenMoniker(IntPtr pCtx, IntPtr pMoniker, int dwFlags);
			[PreserveSig] int Render(int dwFlags);
		}

		[ComImport, Guid("54c719c0-af60-11d0-8212-00c04fc32c45"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IAudioData
		{
			[PreserveSig] int SetBuffer(int cbSize, IntPtr pbData, int dwFlags);
			[PreserveSig] int GetInfo(out int pdwLength, out IntPtr ppbData, out int pcbActualData);
			[PreserveSig] int SetActual(int cbDataValid);
			[PreserveSig] int GetFormat(out WaveFormatEx pWaveFormatCurrent);
			[PreserveSig] int SetFormat(ref WaveFormatEx lpWaveFormat);
		}

		[ComImport, Guid("345fee00-aba5-11d0-8212-00c04fc32c45"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IAudioStreamSample
		{
			[PreserveSig] int GetMediaStream(out IMediaStream ppMediaStream);
			[PreserveSig] int GetSampleTimes(out long pStartTime, out long pEndTime, out long pCurrentTime);
			[PreserveSig] int SetSampleTimes(ref long pStartTime, ref long pEndTime);
			[PreserveSig] int Update(int dwFlags, IntPtr hEvent, PAPCFUNC pfnAPC, int dwAPCData);
			[PreserveSig] int CompletionStatus(int dwFlags, int dwMilliseconds);
			[PreserveSig] int GetAudioData(out IAudioData ppAudio);
		}

		[ComImport, Guid("f7537560-a3be-11d0-8212-00c04fc32c45"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IAudioMediaStream
		{
			[PreserveSig] int GetMultiMediaStream(out IntPtr ppMultiMediaStream);
			[PreserveSig] int GetInformation(out Guid pPurposeId, out int pType);
			[PreserveSig] int SetSameFormat(IntPtr pStreamThatHasDesiredFormat, int dwFlags);
			[PreserveSig] int AllocateSample(int dwFlags, out IntPtr ppSample);
			[PreserveSig] int CreateSharedSample(IntPtr pExistingSample, int dwFlags, out IntPtr ppNewSample);
			[PreserveSig] int SendEndOfStream(int dwFlags);
			[PreserveSig] int GetFormat(out WaveFormatEx pWaveFormatCurrent);
			[PreserveSig] int SetFormat(ref WaveFormatEx lpWaveFormat);
			[PreserveSig] int CreateSample(IAudioData pAudioData, int dwFlags, out IAudioStreamSample ppSample);
		}

		[ComImport, Guid("49c47ce5-9ba4-11d0-8212-00c04fc32c45")]
		public class AMMultiMediaStream
		{
		}

		[ComImport, Guid("f2468580-af8a-11d0-8212-00c04fc32c45")]
		public class AMAudioData
		{
		}
		#endregion
	}
}
