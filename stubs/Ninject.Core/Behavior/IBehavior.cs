// Stand-in for Ninject 1.x (Ninject.Core): the lifetime a binding's Using<T>() names.
namespace Ninject.Core.Behavior
{
	public interface IBehavior
	{
	}
}
