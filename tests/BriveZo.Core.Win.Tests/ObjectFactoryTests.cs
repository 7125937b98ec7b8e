using System;
using System.Collections.Generic;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Logging;
using log4net;
using Ninject.Core;
using Ninject.Core.Behavior;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class ObjectFactoryTests
	{
		internal sealed class ReportingHandler : ExceptionHandler
		{
			public Exception Handled;
			protected override void OnHandleException(Exception exception) { Handled = exception; }
		}

		internal sealed class QuietHandler : ExceptionHandler
		{
			protected override void OnHandleException(Exception exception) { }
		}

		private static readonly ILog HandlerLog = LogManager.GetLogger("handler");
		private static readonly ILog QuietLog = LogManager.GetLogger("quiet");
		private static int loggersMade;

		// Binds as the programs' modules do.
		private sealed class TestModule : StandardModule
		{
			public override void Load()
			{
				Bind<IRuntimeConfiguration>().To<ReleaseConfiguration>().Using<SingletonBehavior>();
				Bind<ILogger>().ToFactoryMethod<ILogger>(() => { loggersMade++; return new Logger(); }).Using<SingletonBehavior>();
				Bind<ILog>().ToConstant<ILog>(HandlerLog).ForMembersOf<ReportingHandler>();
				Bind<ILog>().ToConstant(QuietLog).ForMembersOf(typeof(QuietHandler));
			}
		}

		private sealed class TestFactory : ObjectFactoryBase
		{
			protected override List<IModule> GetModules()
			{
				return new List<IModule> { new TestModule() };
			}
		}

		[Fact]
		public void ResolvesTheModulesBindings()
		{
			var factory = new TestFactory();

			Assert.IsType<ReleaseConfiguration>(factory.Get<IRuntimeConfiguration>());
			Assert.Same(factory.Get<IRuntimeConfiguration>(), factory.Get<IRuntimeConfiguration>());
			Assert.Same(factory.Get<ILogger>(), factory.Get<ILogger>());
			Assert.Equal(1, loggersMade);

			var handler = factory.Get<ReportingHandler>();
			Assert.Same(HandlerLog, handler.Log);
			Assert.Same(factory.Get<IRuntimeConfiguration>(), handler.RuntimeConfiguration);
			Assert.Same(QuietLog, factory.Get<QuietHandler>().Log);

			var failure = new InvalidOperationException("boom");
			handler.Handle(failure);
			Assert.Same(failure, handler.Handled);
		}
	}
}
