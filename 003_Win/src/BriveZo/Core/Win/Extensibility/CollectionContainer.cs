using System.Collections.ObjectModel;

namespace BriveZo.Core.Win.Extensibility
{
	/// <summary>
	/// A collection whose elements its subclasses read through Items.
	/// </summary>
	public abstract class CollectionContainer<T> : Collection<T>
	{
		protected CollectionContainer()
			: base()
		{
		}
	}
}
