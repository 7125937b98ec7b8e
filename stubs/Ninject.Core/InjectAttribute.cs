// Stand-in for Ninject 1.x (Ninject.Core): marks a property or constructor for injection; StandardKernel
// tells Ninject 3.2.2 to look for this attribute.
using System;

namespace Ninject.Core
{
	[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
	public class InjectAttribute : Attribute
	{
	}
}
