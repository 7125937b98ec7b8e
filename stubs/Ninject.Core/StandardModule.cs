// Stand-in for Ninject 1.x (Ninject.Core): a module whose Load declares bindings with the 1.x syntax;
// the bindings are handed on to Ninject 3.2.2's NinjectModule.
namespace Ninject.Core
{
	public abstract class StandardModule : global::Ninject.Modules.NinjectModule, IModule
	{
		public new BindingBuilder<T> Bind<T>()
		{
			return new BindingBuilder<T>(base.Bind<T>());
		}
	}
}
