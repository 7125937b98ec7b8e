/*
 * Event data handed to handlers during driver enumeration. It carries one driver's details and a
 * Proceed flag the handler can set to false to stop the enumeration.
 */
using System;
using System.ComponentModel;

namespace ObreTix.Audio
{
	#region DriverEventArgs
	/// <summary>
	/// Provides data for the driver enumeration event.
	/// </summary>
	[CLSCompliant(true)]
	[Description("Provides data for the Driver event.")]
	public class DriverEventArgs : EventArgs
	{
		private DriverDetails _DriverDetails;
		/// <summary>
		/// Starts at the value given to the constructor and is the only member a handler can
		/// change.
		/// </summary>
		private bool _Proceed;

		/// <summary>
		/// Create DriverEventArgs.
		/// </summary>
		/// <param name="driverDetails">Driver details.</param>
		/// <param name="proceed">Sets true to continue enumeration or false.</param>
		public DriverEventArgs(DriverDetails driverDetails, bool proceed)
		{
			_DriverDetails = driverDetails;
			_Proceed = proceed;
		}
		
		/// <summary>
		/// Gets driver details.
		/// </summary>
		[Description("Gets driver details.")]
		public DriverDetails DriverDetails { get { return _DriverDetails; } }
		
		/// <summary>
		/// Sets true to continue enumeration or false to stop enumeration.
		/// </summary>
		[Description("Sets true to continue enumeration or false to stop enumeration.")]        
		public bool Proceed { get { return _Proceed; } set	{ _Proceed = value; }}
	}
	#endregion
}
