/*
 * Exception for AVI reading failures that returns its own stored text through the overridden
 * Message property.
 */
using System;
namespace ObreTix.Audio
{
	/// <summary>
	/// Exception thrown by the AVI reader.
	/// </summary>
	[Serializable]
	public class AviReaderException : AudioException
	{
		/// <summary>
		/// Starts empty, so the parameterless constructor never yields a null Message.
		/// </summary>
		private string _message="";
		
		public AviReaderException(string message)
		{
			_message = message;
		}
		
		public AviReaderException() : this("")
		{
		}

		/// <summary>
		/// Gets description of error.
		/// </summary>
		public override string Message
		{
			get
			{
				return _message;
			}
		}
	}
}
