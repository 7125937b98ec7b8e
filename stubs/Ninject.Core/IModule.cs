// Stand-in for Ninject 1.x (Ninject.Core): a module the kernel loads; handed on to Ninject 3.2.2's modules.
namespace Ninject.Core
{
	public interface IModule : global::Ninject.Modules.INinjectModule
	{
	}
}
