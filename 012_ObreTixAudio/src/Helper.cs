/*
 * Collects shared constants and helpers for the audio classes: error message strings, a CheckError
 * routine that turns a nonzero status into an AudioException, cached Marshal.SizeOf sizes and Type
 * objects for interop structures, and routines that size transfer buffers from a wave format. The
 * class holds only static members, which are set up during type initialization, so MaxSizeFormat
 * queries acmMetrics once. Buffer sizes come from GetBufferSizeInMs, which GetBufferSize calls for
 * a half-second buffer when automatic sizing is requested.
 */
using System;
using System.Runtime.InteropServices;

namespace ObreTix.Audio
{
    /// <summary>
    /// Helper class
    /// </summary>
    internal class Helper
    {
        #region Constants
        #region Errors
        //MP3 File
        internal const string DataformatisnotMPEGLayer3Error    = "Data format is not 'MPEG Layer-3'";
        internal const string transformError                    = "It is not succeeded to transform this data format";
        internal const string CannotfinddataError               = "Can not find data";
        internal const string InvalidheaderError                = "Invalid header";
        internal const string InvalidformatError                = "Invalid format";
        //ACM
        internal const string acmFormatSuggestError             = "It is not succeeded to format conversion";
        internal const string acmStreamPrepareHeaderError       = "It is not succeeded to prepare the header of the stream";
        internal const string convertError                      = "Error convert";
        internal const string convertdoneError                  = "Conversion wasn't done";
        internal const string acmStreamOpenError                = "It is not succeeded to open the stream of conversion of data";
	
        /// <summary>
        /// Checks error
        /// </summary>
        /// <param name="err"></param>
        /// <param name="errStr"></param>
        internal static void CheckError(int err,string errStr)
        {
            // Any nonzero status counts as failure; zero returns silently, and the thrown message
            // is errStr alone, without the status code.
            if(err != 0)
            {
                throw new AudioException(errStr);
            }
        }
        #endregion
        #endregion
        
        #region Define
        internal static Type typeOfMIXERCONTROL = typeof(WinApi.MIXERCONTROL);
        /// <summary>
        /// Unmanaged sizes are computed once from the marshalled layouts; they feed cbStruct and
        /// cbDetails fields and buffer allocations, as in MixerListControl.
        /// </summary>
        internal static int SizeOfMIXERCONTROL = Marshal.SizeOf(typeof(WinApi.MIXERCONTROL));
		internal static int SizeOfMIXERLINECONTROLS = Marshal.SizeOf(typeof(WinApi.MIXERLINECONTROLS));
		internal static int SizeOfMIXERLINE = Marshal.SizeOf(typeof(WinApi.MIXERLINE));
		internal static int SizeOfMIXERCAPS = Marshal.SizeOf(typeof(WinApi.MIXERCAPS));        
		internal static int SizeOfMIXERCONTROLDETAILS = Marshal.SizeOf(typeof(WinApi.MIXERCONTROLDETAILS));
        internal static int SizeOfMIXERCONTROLDETAILS_SIGNED = Marshal.SizeOf(typeof(WinApi.MIXERCONTROLDETAILS_SIGNED));
        internal static Type typeOfMIXERCONTROLDETAILS_LISTTEXT = typeof(WinApi.MIXERCONTROLDETAILS_LISTTEXT);
        internal static int SizeOfMIXERCONTROLDETAILS_LISTTEXT = Marshal.SizeOf(typeof(WinApi.MIXERCONTROLDETAILS_LISTTEXT)); 

        internal static int SizeOfAcmFormatChoose = Marshal.SizeOf(typeof(WinApi.AcmFormatChoose));
        internal static int SizeOfAcmStreamHeader = Marshal.SizeOf(typeof(WinApi.AcmStreamHeader));
        internal static int SizeOfWaveInCaps = Marshal.SizeOf(typeof(WinApi.WaveInCaps));
        internal static int SizeOfWaveOutCaps = Marshal.SizeOf(typeof(WinApi.WaveOutCaps));

        /// <summary>
        /// Lower bound, in bytes, that GetBufferSizeInMs applies only to MPEG Layer-3 formats.
        /// </summary>
        internal static int MinBuffer = 4000;
        /// <summary>
        /// The set of parameters that defines the format of waveform-audio data.
        /// </summary>
        /// <remarks>
        /// For more information see <see cref="http://msdn.microsoft.com/library/default.asp?url=/library/en-us/multimed/htm/_win32_waveformatex_str.asp"/>
        /// </remarks>
        internal static Type typeOfWaveFormatEx = typeof(WinApi.WaveFormatEx);
        
        internal static Type typeOfWaveHdr = typeof(WinApi.WaveHdr);
        internal static int SizeOfWaveHdr = Marshal.SizeOf(typeof(WinApi.WaveHdr));
        internal static int SizeOfMmTime = Marshal.SizeOf(typeof(WinApi.MmTime));

        internal static Type typeOfFormatTagDetails = typeof(FormatTagDetails);
        internal static Type typeOfFormatDetails = typeof(FormatDetails);
        internal static Type typeOfDriverDetails = typeof(DriverDetails);
        internal static int SizeOfAcmFormatTagDetails = Marshal.SizeOf(typeof(WinApi.AcmFormatTagDetails));
        internal static int SizeOfAcmFormatDetails = Marshal.SizeOf(typeof(WinApi.AcmFormatDetails));
        internal static int SizeOfAcmDriverDetails = Marshal.SizeOf(typeof(WinApi.AcmDriverDetails));
        /// <summary>
        /// Initialized last among these fields by calling GetMaxSizeFormat during type
        /// initialization, so the ACM query runs once.
        /// </summary>
        internal static int MaxSizeFormat = GetMaxSizeFormat();
        #endregion
        
        #region Functions
        /// <summary>
        /// Gets count of buffer bytes depending on of format and count milliseconds
        /// </summary>
        /// <param name="format">The referense to <see cref="WaveFormat"/>.</param>
        /// <param name="ms">Count of milliseconds.</param>
        /// <returns>Size of buffer in bytes</returns>
        internal static int GetBufferSizeInMs(IntPtr format, int ms)
        {
            int size;
            WaveFormat wf = AudioCompressionManager.GetWaveFormat(format);
            // Bytes for ms milliseconds, truncated down to a whole number of blocks so a buffer
            // never splits a block. Example: 16000 bytes/s and 30 ms gives 480, which stays 480
            // with nBlockAlign 4 and becomes 476 with nBlockAlign 7. A format with nBlockAlign 0
            // makes the division throw.
            size = wf.nAvgBytesPerSec * ms / 1000;
            size /= wf.nBlockAlign;
            size *= wf.nBlockAlign;
            // Example: an MP3 format at 16000 bytes/s with nBlockAlign 1 and 100 ms yields 1600,
            // which is raised to MinBuffer 4000; other formats keep small sizes.
            if (size < MinBuffer && wf.wFormatTag == 85) // MPEG Layer-3
            {
                size = MinBuffer;
            }
            return size;
        }
        
        /// <summary>
        /// Gets buffer size
        /// </summary>
        /// <param name="format">WaveFormat</param>
        /// <param name="autoSizeBuffer">Identifies random buffer size</param>
        /// <param name="bufferSize">Buffer size</param>
        /// <returns>Size of buffer</returns>
        private static int GetBufferSize(IntPtr format, bool autoSizeBuffer, int bufferSize)
        {
            // With autoSizeBuffer false the caller's bufferSize is returned unchecked; otherwise
            // the size covers 500 ms of the format.
            if (!autoSizeBuffer)
            {
                return bufferSize;
            }
            else
            {
                return GetBufferSizeInMs(format, 500);
            }
        }

        /// <summary>
        /// Gets maximum size of <see cref="WaveFormat"/>
        /// </summary>
        /// <returns>Maximum size</returns>
        private static int GetMaxSizeFormat()
        {            
            int size = 0;
            // The result of acmMetrics is not checked; size stays 0 if the call does not set it,
            // and the comparison below then falls back to the managed WaveFormat size.
            WinApi.acmMetrics(IntPtr.Zero, 50, ref size);
            Type type = typeof(WaveFormat);
            int sizeOfWf = Marshal.SizeOf(type);
            // Example: if acmMetrics reports a value smaller than Marshal.SizeOf(WaveFormat), the
            // larger WaveFormat size is used, so MaxSizeFormat is always large enough to hold a
            // WaveFormat.
            if (size < sizeOfWf)
            {
                size = sizeOfWf;
            }
            return size;
        }

        #endregion
    }
}
