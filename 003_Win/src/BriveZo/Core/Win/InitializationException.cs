using System;

namespace BriveZo.Core.Win
{
	[Serializable]
	public class InitializationException : Exception
	{
		public InitializationException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
