using System;
using System.Collections.Generic;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Logging;
using log4net;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class CommandTests
	{
		private sealed class DivideCommand : Command<int>
		{
			private readonly int dividend, divisor;
			public readonly List<Exception> ErrorsSeen = new List<Exception>();

			private DivideCommand(int dividend, int divisor)
			{
				this.dividend = dividend;
				this.divisor = divisor;
			}

			public static DivideCommand Create(int dividend, int divisor)
			{
				return new DivideCommand(dividend, divisor);
			}

			protected override void ExecuteInternal()
			{
				LogInfo("dividing");
				DisplayProgress(50);
				Result = dividend / divisor;
			}

			protected override void OnExecutionError(Exception exception)
			{
				base.OnExecutionError(exception);
				ErrorsSeen.Add(exception);
			}
		}

		private sealed class Notifier : IProgressNotifier, ITextualMessageNotifier
		{
			public readonly List<string> Seen = new List<string>();
			public void DisplayProgress(int value) { Seen.Add(value + "%"); }
			public void DisplayMessage(string message) { Seen.Add(message); }
		}

		private sealed class RecordingLogger : Logger
		{
			public readonly List<string> Errors = new List<string>();
			public override void LogError(ILog log, string message, Exception ex) { Errors.Add(message); }
		}

		[Fact]
		public void ExecuteLeavesTheResultAndCallsTheCompletionHandler()
		{
			var notifier = new Notifier();
			ICommand completed = null;
			var command = DivideCommand.Create(10, 2);
			ICommand chained = command.Using(LogManager.GetLogger("test")).Using(notifier).WithCompletionHandler(c => completed = c);

			ICommandResult result = chained.Execute();

			Assert.False(result.HasError);
			Assert.Equal(5, command.Result);
			Assert.Same(command, completed);
			Assert.Equal(new[] { "dividing", "50%" }, notifier.Seen);
		}

		[Fact]
		public void AFailingCommandKeepsTheErrorLogsItAndStillCompletes()
		{
			var logger = new RecordingLogger();
			var completions = 0;
			var command = DivideCommand.Create(1, 0);
			command.Using(logger).WithCompletionHandler(c => completions++);

			var result = ((Command)command).Cast<DivideCommand>().Execute();

			Assert.True(result.HasError);
			Assert.IsType<DivideByZeroException>(result.Error);
			Assert.Same(result.Error, Assert.Single(command.ErrorsSeen));
			Assert.Single(logger.Errors);
			Assert.Equal(1, completions);

			command.Execute();
			Assert.Equal(2, completions);
		}
	}
}
