// Stand-in for Ninject 1.x (Ninject.Core): a binding's behavior (Using<T>) and condition (ForMembersOf),
// handed on to Ninject 3.2.2's scope and When condition.
using System;
using global::Ninject.Activation;
using global::Ninject.Syntax;
using Ninject.Core.Behavior;

namespace Ninject.Core
{
	public class BindingOptions<TImplementation>
	{
		private readonly IBindingWhenInNamedWithOrOnSyntax<TImplementation> syntax;

		internal BindingOptions(IBindingWhenInNamedWithOrOnSyntax<TImplementation> syntax)
		{
			this.syntax = syntax;
		}

		public BindingOptions<TImplementation> Using<TBehavior>() where TBehavior : IBehavior
		{
			if (typeof(SingletonBehavior).IsAssignableFrom(typeof(TBehavior))) syntax.InSingletonScope();
			else syntax.InTransientScope();
			return this;
		}

		public BindingOptions<TImplementation> ForMembersOf<TOwner>()
		{
			return ForMembersOf(typeof(TOwner));
		}

		public BindingOptions<TImplementation> ForMembersOf(Type owner)
		{
			syntax.When(request => IsForMembersOf(request, owner));
			return this;
		}

		private static bool IsForMembersOf(IRequest request, Type owner)
		{
			if (request.ParentContext != null && request.ParentContext.Plan != null) return owner.IsAssignableFrom(request.ParentContext.Plan.Type);
			return request.Target != null && owner.IsAssignableFrom(request.Target.Member.ReflectedType);
		}
	}
}
