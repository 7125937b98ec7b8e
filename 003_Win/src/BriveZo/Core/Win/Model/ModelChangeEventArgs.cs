/*
 * Carries a form Type with a change notification. The type is set only by the constructor and is
 * read through FormType.
 */
using System;

namespace BriveZo.Core.Win.Model
{
	public class ModelChangeEventArgs : EventArgs
	{
		private Type _formType;
		
		/// <summary>
		/// Initializes a new instance of the ModelChangeEventArgs class.
		/// </summary>
		public ModelChangeEventArgs(Type form)
		{
			FormType = form;
		}

		public  Type FormType
		{
			private set { _formType = value; }
			get { return _formType; }
			
		}
	}
}
