// Stand-in for Ninject 1.x (Ninject.Core): one instance per kernel; Using<SingletonBehavior>() maps to
// Ninject 3.2.2's InSingletonScope.
namespace Ninject.Core.Behavior
{
	public class SingletonBehavior : IBehavior
	{
	}
}
