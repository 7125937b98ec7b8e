// Stand-in for Ninject 1.x (Ninject.Core): a kernel over the given modules, handed on to Ninject 3.2.2's
// StandardKernel, which also fills the properties marked with this library's [Inject].
using global::Ninject;

namespace Ninject.Core
{
	public class StandardKernel : IKernel
	{
		private readonly global::Ninject.IKernel kernel;

		public StandardKernel(params IModule[] modules)
		{
			var settings = new NinjectSettings { InjectAttribute = typeof(InjectAttribute), LoadExtensions = false };
			kernel = new global::Ninject.StandardKernel(settings, modules);
		}

		public T Get<T>()
		{
			return kernel.Get<T>();
		}
	}
}
