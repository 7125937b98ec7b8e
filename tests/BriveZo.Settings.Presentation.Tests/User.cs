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

		// what a click threw
		private static Exception clicked;

		public static DialogResult Drive(Form form, params Func<bool>[] steps)
		{
			ExceptionDispatchInfo failure = null;
			int next = 0;
			int ticks = 0;
			var seen = new HashSet<Form> { form };
			ThreadExceptionEventHandler crashed = (sender, e) => failure = failure ?? ExceptionDispatchInfo.Capture(e.Exception);
			clicked = null;
			Application.ThreadException += crashed;
			using (var timer = new System.Windows.Forms.Timer { Interval = 20 })
			{
				timer.Tick += delegate
				{
					if (clicked != null && failure == null)
						failure = ExceptionDispatchInfo.Capture(clicked);
					if (failure != null)
					{
						// closes what is open, the last opened first, one a tick so each modal loop can end
						Form last = Application.OpenForms.Cast<Form>().LastOrDefault();
						if (last != null)
						{
							last.AutoValidate = AutoValidate.Disable;
							last.DialogResult = DialogResult.Cancel;
							last.Close();
						}
						return;
					}
					seen.UnionWith(Application.OpenForms.Cast<Form>());
					try
					{
						if (++ticks > TimeoutTicks)
							throw new TimeoutException("step " + next + " of " + form.Name + " never got done; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " " + f.Text)));
						if (next < steps.Length && steps[next]())
							next++;
					}
					catch (Exception ex)
					{
						failure = ExceptionDispatchInfo.Capture(ex);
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
					// disposed here, not left to the finalizer, which Mono's forms don't survive at unload
					foreach (Form each in seen)
						each.Dispose();
				}
			}
		}

		/// <summary>Clicks the button once the current step has returned.</summary>
		public static void Click(IButtonControl button)
		{
			Later(button.PerformClick);
		}

		/// <summary>Chooses the menu item once the current step has returned.</summary>
		public static void Click(ToolStripItem item)
		{
			Later(item.PerformClick);
		}

		// A one-shot timer, not BeginInvoke: the click then runs straight from the message loop as a real one does,
		// in the thread's own call context (where the programs keep their database session), and its exception is kept
		// (Mono keeps the exceptions of BeginInvoke's callbacks to itself).
		public static void Later(Action click)
		{
			var once = new System.Windows.Forms.Timer { Interval = 1 };
			once.Tick += delegate
			{
				once.Dispose();
				try
				{
					click();
				}
				catch (Exception ex)
				{
					clicked = clicked ?? ex;
				}
			};
			once.Start();
		}

		/// <summary>A step acting on the dialog of type T once it is open.</summary>
		public static Func<bool> In<T>(Action<T> act) where T : Form
		{
			return () =>
			{
				T dialog = Open<T>();
				if (dialog == null)
					return false;
				act(dialog);
				return true;
			};
		}

		/// <summary>Clicks the wizard's Next button, Finish on its last page; true.</summary>
		public static bool Next(Form form, string wizard)
		{
			Click(Find<DevExpress.XtraWizard.WizardControl>(form, wizard).Controls.OfType<Button>().Single(b => b.Text == "Next >" || b.Text == "Finish"));
			return true;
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
