using System;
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
		/// step, or a dialog still open after ten seconds, closes it and fails the test.
		/// </summary>
		public static DialogResult ShowDialog(Form form, Action<Form> userStep)
		{
			ExceptionDispatchInfo failure = null;
			int ticks = 0;
			using (var timer = new Timer { Interval = 20 })
			{
				timer.Tick += delegate
				{
					try
					{
						if (++ticks > TimeoutTicks)
							throw new TimeoutException(form.Name + " is still open");
						userStep(form);
					}
					catch (Exception ex)
					{
						timer.Stop();
						failure = ExceptionDispatchInfo.Capture(ex);
						form.Close();
					}
				};
				form.Shown += delegate { timer.Start(); };
				var result = form.ShowDialog();
				timer.Stop();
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
