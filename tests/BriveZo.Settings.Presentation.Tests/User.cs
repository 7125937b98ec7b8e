using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace BriveZo.Settings.Presentation.Tests
{
	/// <summary>
	/// Shows a form modally as the programs do and acts on it as a user would: each tick of the message loop tries the
	/// next step until it reports done. Steps click through Click, which lets the click run from the message loop, so
	/// the dialogs and message boxes a click opens get their own steps.
	/// </summary>
	internal static class User
	{
		private const int TimeoutTicks = 750;

		public static DialogResult Drive(Form form, params Func<bool>[] steps)
		{
			ExceptionDispatchInfo failure = null;
			int next = 0;
			int ticks = 0;
			ThreadExceptionEventHandler crashed = (sender, e) => failure = failure ?? ExceptionDispatchInfo.Capture(e.Exception);
			Application.ThreadException += crashed;
			using (var timer = new System.Windows.Forms.Timer { Interval = 20 })
			{
				timer.Tick += delegate
				{
					try
					{
						if (failure != null)
							throw new InvalidOperationException("the form failed");
						if (++ticks > TimeoutTicks)
							throw new TimeoutException("step " + next + " of " + form.Name + " never got done");
						if (next < steps.Length && steps[next]())
							next++;
					}
					catch (Exception ex)
					{
						timer.Stop();
						failure = failure ?? ExceptionDispatchInfo.Capture(ex);
						foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToList())
							open.Close();
					}
				};
				form.Shown += delegate { timer.Start(); };
				try
				{
					var result = form.ShowDialog();
					if (failure != null)
						failure.Throw();
					return result;
				}
				finally
				{
					Application.ThreadException -= crashed;
				}
			}
		}

		/// <summary>Clicks the button once the current step has returned.</summary>
		public static void Click(IButtonControl button)
		{
			((Control)button).BeginInvoke(new MethodInvoker(button.PerformClick));
		}

		/// <summary>The last opened form of type T, or null.</summary>
		public static T Open<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().LastOrDefault();
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// A step answering the open message box with the button captioned so; the box's text goes to the list.
		/// </summary>
		public static Func<bool> Answer(string button, List<string> texts)
		{
			return () =>
			{
				Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm");
				if (box == null)
					return false;
				texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
				Click(box.Controls.OfType<Button>().First(b => b.Text.Replace("&", string.Empty) == button));
				return true;
			};
		}
	}
}
