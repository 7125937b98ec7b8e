// Stand-in for Ninject 1.x (Ninject.Core): the target of a binding (To, ToConstant, ToFactoryMethod),
// handed on to Ninject 3.2.2's binding syntax.
using System;
using global::Ninject.Syntax;

namespace Ninject.Core
{
	public class BindingBuilder<T>
	{
		private readonly IBindingToSyntax<T> syntax;

		public BindingBuilder(IBindingToSyntax<T> syntax)
		{
			this.syntax = syntax;
		}

		public BindingOptions<TImplementation> To<TImplementation>() where TImplementation : T
		{
			return new BindingOptions<TImplementation>(syntax.To<TImplementation>());
		}

		public BindingOptions<TImplementation> ToConstant<TImplementation>(TImplementation value) where TImplementation : T
		{
			return new BindingOptions<TImplementation>(syntax.ToConstant(value));
		}

		public BindingOptions<TImplementation> ToFactoryMethod<TImplementation>(Func<TImplementation> method) where TImplementation : T
		{
			return new BindingOptions<TImplementation>(syntax.ToMethod(context => method()));
		}
	}
}
