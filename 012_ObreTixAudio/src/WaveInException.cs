using System;

namespace ObreTix.Audio
{
	/// <summary>
	/// Error reported by a waveform-audio input function.
	/// </summary>
	[Serializable()]
	public class WaveInException : AudioException
	{
		private int _errorCode;

		public WaveInException(int errorCode)
		{
			_errorCode = errorCode;
		}

		public int ErrorCode
		{
			get { return _errorCode; }
		}

		public override string Message
		{
			get
			{
				int MAXERRORLENGTH = 256;
				System.Text.StringBuilder er = new System.Text.StringBuilder(MAXERRORLENGTH);
				WinApi.waveInGetErrorText(_errorCode, er, MAXERRORLENGTH);
				return er.ToString();
			}
		}
	}
}
