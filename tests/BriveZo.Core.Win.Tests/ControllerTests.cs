using System;
using System.Collections.Generic;
using BriveZo.Core.Win;
using Xunit;

namespace BriveZo.Core.Win.Tests
{
	public class ControllerTests
	{
		private sealed class StepCommand : Command
		{
			private readonly List<string> journal;
			private readonly string name;
			private readonly Action during;

			public StepCommand(List<string> journal, string name, Action during = null)
			{
				this.journal = journal;
				this.name = name;
				this.during = during;
			}

			protected override void ExecuteInternal()
			{
				journal.Add(name);
				if (during != null) during();
			}
		}

		// Runs commands as the programs' controllers do: the callback stored for a command runs after it.
		private sealed class JournalController : Controller
		{
			public readonly List<string> Journal = new List<string>();

			public void Enqueue(ICommand command, EventHandler<CommandCompletedEventArgs<ICommand>> callback = null)
			{
				EnqueueOrProcess(command, callback);
			}

			protected override void OnExceptionEncountered(ICommand command, Exception exception) { Journal.Add("error: " + exception.Message); }
			protected override void OnIdle() { Journal.Add("idle"); }

			protected override void OnProcessing(ICommand command)
			{
				EventHandler<CommandCompletedEventArgs<ICommand>> callback = null;
				if (Callbacks.ContainsKey(command)) callback = Callbacks[command];
				OnProcessing(command, callback);
			}

			protected override void OnProcessing(ICommand command, EventHandler<CommandCompletedEventArgs<ICommand>> callback)
			{
				command.Execute();
				if (callback != null) callback(this, new CommandCompletedEventArgs<ICommand>(command));
			}
		}

		[Fact]
		public void ACommandEnqueuedWhileAnotherRunsWaitsItsTurn()
		{
			var controller = new JournalController();
			var second = new StepCommand(controller.Journal, "second");
			var first = new StepCommand(controller.Journal, "first", () => controller.Enqueue(second));
			ICommand completed = null;

			controller.Enqueue(first, (s, e) => { completed = e.Command; controller.Journal.Add("first done"); });

			Assert.Equal(new[] { "first", "first done", "second", "idle" }, controller.Journal);
			Assert.Same(first, completed);
		}

		[Fact]
		public void FailuresAreReportedAndTheQueueGoesOn()
		{
			var controller = new JournalController();
			controller.Enqueue(new StepCommand(controller.Journal, "a", () => { throw new InvalidOperationException("in command"); }));
			controller.Enqueue(new StepCommand(controller.Journal, "b"), (s, e) => { throw new InvalidOperationException("in callback"); });
			controller.Enqueue(new StepCommand(controller.Journal, "c"));

			Assert.Equal(new[] { "a", "error: in command", "idle", "b", "error: in callback", "idle", "c", "idle" }, controller.Journal);
		}
	}
}
