// Stand-in for Ninject 1.x (Ninject.Core): the kernel that hands out bound objects.
namespace Ninject.Core
{
	public interface IKernel
	{
		T Get<T>();
	}
}
