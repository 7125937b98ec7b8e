using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace BriveZo.Core.Win.Tests
{
	/// <summary>Shows a dialog as the programs do and acts on it as a user would, from its message loop.</summary>
	internal static class FormDriver
	{
		private const int TimeoutTicks = 500;

		/// <summary>
		/// Shows the dialog and, once it is up, runs the user's step each tick until the dialog closes. A failing
		/// step, a message box (a step can't answer one), or a dialog still open after ten seconds, closes what is
		/// open and fails the test.
		/// </summary>
		public static DialogResult ShowDialog(Form form, Action<Form> userStep)
		{
			ExceptionDispatchInfo failure = null;
			int ticks = 0;
			using (var timer = new Timer { Interval = 20 })
			using (var watchdog = new Timer { Interval = 20 })
			{
				timer.Tick += delegate
				{
					try
					{
						userStep(form);
					}
					catch (Exception ex)
					{
						timer.Stop();
						failure = failure ?? ExceptionDispatchInfo.Capture(ex);
					}
				};
				// a timer of its own, which still ticks while a step waits in a message box it opened
				watchdog.Tick += delegate
				{
					Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm");
					if (failure == null && box != null)
						failure = ExceptionDispatchInfo.Capture(new InvalidOperationException("unexpected message box: " +
							box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)));
					if (failure == null && ++ticks > TimeoutTicks)
						failure = ExceptionDispatchInfo.Capture(new TimeoutException(form.Name + " is still open"));
					if (failure != null)
					{
						timer.Stop();
						(box ?? form).Close();
					}
				};
				form.Shown += delegate
				{
					timer.Start();
					watchdog.Start();
				};
				var result = form.ShowDialog();
				timer.Stop();
				watchdog.Stop();
				if (failure != null)
					failure.Throw();
				return result;
			}
		}

		public static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}
	}
}
