using System.Collections.Generic;
using Ninject.Core;

namespace BriveZo.Core.Win
{
	/// <summary>
	/// Hands out objects built by a kernel over the modules the subclass names; the kernel is made
	/// on the first request.
	/// </summary>
	public abstract class ObjectFactoryBase
	{
		private IKernel kernel;

		protected abstract List<IModule> GetModules();

		public T Get<T>()
		{
			if (kernel == null) kernel = new StandardKernel(GetModules().ToArray());
			return kernel.Get<T>();
		}
	}
}
