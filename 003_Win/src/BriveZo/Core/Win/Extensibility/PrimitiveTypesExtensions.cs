using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BriveZo.Core.Win.Extensibility
{
	public static class PrimitiveTypesExtensions
	{
		private const int SW_RESTORE = 9;

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

		public static string GetSimpleName(this Assembly assembly)
		{
			return assembly.GetName().Name;
		}

		/// <summary>
		/// The resource of that manifest name, or else the one whose name ends with it; null when
		/// the assembly has neither.
		/// </summary>
		public static Stream GetResourceStream(this Assembly assembly, string name)
		{
			Stream stream = assembly.GetManifestResourceStream(name);
			if (stream != null) return stream;
			string found = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("." + name, StringComparison.Ordinal));
			return found == null ? null : assembly.GetManifestResourceStream(found);
		}

		/// <summary>
		/// Another running process of the same program (same process name), or null.
		/// </summary>
		public static Process GetPriorRunningProcess(this Process current)
		{
			return Process.GetProcessesByName(current.ProcessName).FirstOrDefault(p => p.Id != current.Id);
		}

		public static void BringMainWindowToFront(this Process process)
		{
			IntPtr handle = process.MainWindowHandle;
			if (handle == IntPtr.Zero) return;
			try
			{
				ShowWindowAsync(handle, SW_RESTORE);
				SetForegroundWindow(handle);
			}
			catch (DllNotFoundException) { }
			catch (EntryPointNotFoundException) { }
		}

		/// <summary>
		/// The first open form of type T, or null.
		/// </summary>
		public static T Get<T>(this FormCollection forms) where T : Form
		{
			return forms.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Draws the form into a PNG, saves it in the directory and returns its bytes; null for no form.
		/// </summary>
		public static byte[] TakeScreenshot(this Form form, string directory)
		{
			if (form == null) return null;
			using (Bitmap bitmap = new Bitmap(Math.Max(1, form.Width), Math.Max(1, form.Height)))
			{
				form.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
				using (MemoryStream stream = new MemoryStream())
				{
					bitmap.Save(stream, ImageFormat.Png);
					byte[] data = stream.ToArray();
					if (!string.IsNullOrEmpty(directory))
					{
						Directory.CreateDirectory(directory);
						File.WriteAllBytes(Path.Combine(directory, string.Format("Screenshot {0:yyyyMMdd HHmmss}.png", DateTime.Now)), data);
					}
					return data;
				}
			}
		}

		public static void Raise<T>(this EventHandler<T> handler, object sender, T e) where T : EventArgs
		{
			if (handler != null) handler(sender, e);
		}

		public static void Raise(this EventHandler handler, object sender, EventArgs e)
		{
			if (handler != null) handler(sender, e);
		}

		public static bool IsOlder(this FileVersionInfo version, FileVersionInfo other)
		{
			return ToVersion(version) < ToVersion(other);
		}

		public static bool IsTheSame(this FileVersionInfo version, FileVersionInfo other)
		{
			return ToVersion(version) == ToVersion(other);
		}

		private static Version ToVersion(FileVersionInfo info)
		{
			return new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
		}
	}
}
