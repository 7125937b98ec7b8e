using System;
using System.Runtime.InteropServices;
using DXMedia = ObreTix.Audio.WinApi;
namespace ObreTix.Audio
{
    /// <summary>
    /// DirectShow Reader
    /// </summary>
    public class DsReader : IAudioReader, IDisposable
    {
        #region Private members
        private DXMedia.IAMMultiMediaStream _pMMS = null;
        private DXMedia.IGraphBuilder _pGB = null;
        private DXMedia.WaveFormatEx wf;
        private DXMedia.IAudioMediaStream _pAudioStream = null;
        private DXMedia.IAudioData _pAudioData = null;
        private DXMedia.IAudioStreamSample _pAudioSample = null;

        private bool hasAudio;
        #endregion

        #region Public members
        /// <summary>
        /// Converts count of milliseconds to count of bytes.
        /// </summary>
        /// <param name="milliseconds">The count of milliseconds.</param>
        /// <returns>Returns count of bytes</returns>
        public int Milliseconds2Bytes(int milliseconds)
        {
            IntPtr format = ReadFormat();
            return AudioCompressionManager.Milliseconds2Bytes(format, milliseconds);
        }
        #endregion

        #region IMultiMediaStream interface methods

        #region Properties
        private bool IsValid
        {
            get { return _pMMS != null; }
        }
        #endregion

        private int Initialize(DXMedia.STREAM_TYPE streamType, int dwFlags, DXMedia.IGraphBuilder pFilterGraph)
        {
            if (this.IsValid)
            {
                throw new DsReaderException("Instance is already active.");
            }
            DXMedia.AMMultiMediaStream pMMS = new ObreTix.Audio.WinApi.AMMultiMediaStream();
            _pMMS = (DXMedia.IAMMultiMediaStream)pMMS;
            int hResult = _pMMS.Initialize(streamType, dwFlags, pFilterGraph);
            if (hResult == DXMedia.MSStatus.SOK)
            {
                hResult = _pMMS.GetFilterGraph(out _pGB);
            }
            return hResult;
        }

        private int Terminate()
        {
            int hResult = DXMedia.MSStatus.SFALSE;
            if (this.IsValid)
            {
                if (_pGB != null)
                {
                    Marshal.ReleaseComObject(_pGB);
                }
                _pGB = null;
                Marshal.ReleaseComObject(_pMMS);
                _pMMS = null;
                hResult = DXMedia.MSStatus.SOK;
            }
            return hResult;
        }

        private int GetDuration(out long pDuration)
        {
            pDuration = 0;
            int hResult = -2147024890;
            if (this.IsValid)
            {
                hResult = _pMMS.GetDuration(out pDuration);
            }
            return hResult;
        }

        private int GetTime(out long pCurrentTime)
        {
            pCurrentTime = 0;
            int hResult = -2147024890;
            if (this.IsValid)
            {
                hResult = _pMMS.GetTime(out pCurrentTime);
            }
            return hResult;
        }

        private int Seek(long seekTime)
        {
            int hResult = -2147024890;
            if (this.IsValid)
            {
                hResult = _pMMS.Seek(seekTime);
            }
            return hResult;
        }

        private int OpenFile(string fileName, int dwFlags)
        {
            int hResult = -2147024890;
            if (this.IsValid)
            {
                hResult = _pMMS.OpenFile(fileName, dwFlags);
                if (hResult == DXMedia.MSStatus.SOK)
                {
                    if (this._pGB == null)
                    {
                        hResult = _pMMS.GetFilterGraph(out _pGB);
                    }
                }
            }
            return hResult;
        }

        private int AddMediaStream(object pStreamObject, Guid PurposeID, int dwFlags, out DXMedia.IMediaStream ppNewStream)
        {
            ppNewStream = null;
            int hResult = -2147024890;
            if (this.IsValid)
            {
                hResult = _pMMS.AddMediaStream(pStreamObject, PurposeID, dwFlags, out ppNewStream);
            }
            return hResult;
        }

        /// <summary>
        /// Initialize a new instance of the <see cref="DsReader"/> class
        /// </summary>
        /// <param name="fileName">The full path of the file to be read.</param>
        public DsReader(string fileName)
        {
            this.hasAudio = this.OpenFile(fileName);
        }
        #endregion

        #region IAudioData interface implementation
        
        #region Properties

        private bool IsValidAudio
        {
            get { return _pAudioStream != null; }
        }
        #endregion

        /// <summary>
        /// Sets media stream
        /// </summary>
        /// <param name="pMediaStream">The media stream</param>
        /// <returns>A negative number indicates failure.</returns>
        private int SetMediaStream(DXMedia.IMediaStream pMediaStream)
        {
            if (pMediaStream == null)
            {
                throw new ArgumentNullException("pMediaStream");
            }
            if (this.IsValidAudio)
            {
                throw new DsReaderException("Instance is already active.");
            }
            int hResult = -2147024890;
            this._pAudioStream = pMediaStream as DXMedia.IAudioMediaStream;

            if (this._pAudioStream != null)
            {
                hResult = _pAudioStream.GetFormat(out wf);
                if (hResult == DXMedia.MSStatus.SOK)
                {
                    DXMedia.AMAudioData audioData = new ObreTix.Audio.WinApi.AMAudioData();
                    _pAudioData = (DXMedia.IAudioData)audioData;
                    hResult = _pAudioData.SetFormat(ref wf);
                }
                else
                {
                    _pAudioStream = null;
                }
            }
            return hResult;
        }

        private int ReleaseMediaStream()
        {
            int hResult = DXMedia.MSStatus.SFALSE;
            if (this.IsValidAudio)
            {
                hResult = CompletionStatus(4, -1);
                if (DXMedia.MSStatus.Succeed(hResult))
                {
                    _pAudioSample = null;
                    _pAudioData = null;
                    _pAudioStream = null;
                }
            }
            return hResult;
        }

        
        private int GetSampleData(IntPtr pbData, ref int dwSize, int dwFlags, int dwTimeout)
        {
            if (pbData == IntPtr.Zero || dwSize <= 0)
            {
                throw new ArgumentNullException("pbData");
            }
            int hResult = -2147024890;
            if (this.IsValidAudio)
            {
                hResult = DXMedia.MSStatus.SOK;
                if (_pAudioSample == null)
                {
                    hResult = _pAudioStream.CreateSample(_pAudioData, 0, out _pAudioSample);
                }
                if (hResult == DXMedia.MSStatus.SOK)
                {
                    hResult = _pAudioData.SetBuffer(dwSize, pbData, 0);
                    hResult = _pAudioSample.Update(0x00000001, IntPtr.Zero, null, 0);
                    if (hResult == 0x00040001)
                    {
                        hResult = _pAudioSample.CompletionStatus(dwFlags, dwTimeout);
                    }
                    if (hResult == 0x00040003)
                    {
                        hResult = DXMedia.MSStatus.SFALSE;
                    }
                    if (DXMedia.MSStatus.Succeed(hResult))
                    {
                        int pcbLength;
                        IntPtr ppbData;
                        _pAudioData.GetInfo(out pcbLength, out ppbData, out dwSize);
                    }
                }
            }
            return hResult;
        }

        private int CompletionStatus(int dwFlags, int dwTimeout)
        {
            int hResult = -2147024890;
            if (this.IsValidAudio)
            {
                if (_pAudioSample != null)
                {
                    hResult = _pAudioSample.CompletionStatus(dwFlags, dwTimeout);
                    if (hResult == 0x00040003)
                    {
                        hResult = DXMedia.MSStatus.SFALSE;
                    }
                }
            }
            return hResult;
        }

        /// <summary>
        /// Retrieves the length of the audio in milliseconds.
        /// </summary>
        /// <returns>The length of the audio in milliseconds.</returns>
        public int GetDurationInMS()
        {
            double duration = this.GetDuration();
            return (int)duration;
        }

        /// <summary>
        /// Retrieves the length of the audio in milliseconds.
        /// </summary>
        /// <returns>The length of the audio in milliseconds.</returns>
        private double GetDuration()
        {
            long pDuration;
            GetDuration(out pDuration);
            return pDuration / 10000d;
        }
        #endregion

        #region Public functions/properties
        /// <summary>
        /// Gets a value that indicates whether the audio stream is present on the named file.
        /// </summary>
        /// <value><b>true</b> if audio stream is present on the file; otherwise, <b>false</b>.</value>
        public bool HasAudio
        {
            get { return this.hasAudio; }
        }

        /// <summary>
        /// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
        /// </summary>
        public void Close()
        {
            if (this.hasAudio == true)
            {
                this.ReleaseMediaStream();
            }
            this.Terminate();
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Opens media file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private bool OpenFile(string fileName)
        {
            try
            {
                DXMedia.IMediaStream pAudioStream = null;
                int err; //HRESULT
                err = this.Initialize(DXMedia.STREAM_TYPE.STREAMTYPE_READ, 0x00000001, null);
                err = this.AddMediaStream(null, DXMedia.MSPurposeId.PrimaryAudio, 0, out pAudioStream);
                err = this.OpenFile(fileName, 0x00000008);
                if (err == DXMedia.MSStatus.SOK)
                {
                    err = this.SetMediaStream(pAudioStream);
                    if (err == DXMedia.MSStatus.SOK)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw new DsReaderException(ex.Message);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Reads format of audio data
        /// </summary>
        /// <returns>Returns format of data on succeed otherwise return <b>IntPtr</b>Zero.</returns>
        public IntPtr ReadFormat()
        {
            if (this.HasAudio == false)
            {
                return IntPtr.Zero;
            }
            return AudioCompressionManager.GetPcmFormat(wf.nChannels, wf.wBitsPerSample, wf.nSamplesPerSec);
        }


        /// <summary>
        /// Returns count of bytes audio data.
        /// </summary>
        /// <returns>Returns count of bytes.</returns>
        public int GetLengthInBytes()
        {
            int lengthInBytes = (int)Math.Ceiling(this.GetDuration() * wf.nAvgBytesPerSec / 1000);
            return lengthInBytes;
        }
        
        /// <summary>
        /// Reads audio data from stream.
        /// </summary>
        /// <param name="skipBytes">The count of bytes which must be skip before start reading.</param>
        /// <returns>Returns array of bytes.</returns>
        public byte[] ReadDataInBytes(int skipBytes)
        {
            return ReadDataInBytes(skipBytes, -1);
        }

        /// <summary>
        /// Reads audio data from stream.
        /// </summary>
        /// <param name="skipBytes">The count of bytes which must be skip before start reading.</param>
        /// <param name="readBytes">The count of bytes must be reading.</param>
        /// <returns>Returns array of bytes.</returns>
        public byte[] ReadDataInBytes(int skipBytes, int readBytes)
        {
            double skipTime = (double)skipBytes / wf.nAvgBytesPerSec;//seconds
            long seekTime = (long)(skipTime * 10000000L);//ticks, I.e. 1 ticks = 100 nanos    
            Seek(seekTime);
            return ReadInternal(readBytes);
        }

        /// <summary>
        /// Reads audio data from stream.
        /// </summary>
        /// <param name="skipSeconds">Count of seconds must be skip before start reading.</param>
        /// <param name="readSeconds">Count of seconds must be reading.</param>
        /// <returns>Returns array of bytes.</returns>
        public byte[] ReadData(int skipSeconds, int readSeconds)
        {
            long seekTime = skipSeconds * 10000000L;
            Seek(seekTime);
            int dwSize = readSeconds * wf.nAvgBytesPerSec;
            return ReadInternal(dwSize);
        }

        /// <summary>
        /// Reads audio data from stream.
        /// </summary>
        /// <param name="skipSeconds">Count of seconds must be skip before start reading.</param>
        /// <returns>Returns array of bytes.</returns>
        public byte[] ReadData(int skipSeconds)
        {
            long seekTime = skipSeconds * 10000000L;
            Seek(seekTime);
            return this.ReadInternal(-1);
        }

        /// <summary>
        /// Reads audio data from stream.
        /// </summary>
        /// <returns>Returns array of bytes.</returns>
        public byte[] ReadData()
        {
            return this.ReadData(0);
        }
    
        private byte[] ReadInternal(int dwSize)
        {
            bool forInfinityCycle = dwSize == -1;
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            if (dwSize == -1)
            {
                dwSize = (int)Math.Ceiling((this.GetDuration() * wf.nAvgBytesPerSec / 1000));                
            }
            IntPtr pbData = Marshal.AllocHGlobal(dwSize);
            try
            {
                do
                {
                    int err = GetSampleData(pbData, ref dwSize, 2, -1);
                    if ((err == DXMedia.MSStatus.SOK) && (dwSize > 0))
                    {
                        byte[] data = new byte[dwSize];
                        Marshal.Copy(pbData, data, 0, data.Length);
                        stream.Write(data, 0, data.Length);
                    }
                    else
                    {
                        break;
                    }
                } while (forInfinityCycle);

                return stream.ToArray();
            }
            finally
            {
                Marshal.FreeHGlobal(pbData);
            }
        }
 
        #region IDisposable Members

        /// <summary>
        /// Releases all data.
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }
        #endregion
    }
}
