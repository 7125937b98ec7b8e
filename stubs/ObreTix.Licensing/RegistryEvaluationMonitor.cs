// Stand-in for ObreTix.Licensing (not served): counts the real days since the program was first
// used, keeping the first-use date in the registry key the caller names.
using System;
using System.Globalization;
using Microsoft.Win32;

namespace ObreTix.Licensing
{
	public class RegistryEvaluationMonitor
	{
		public const string FirstUseValueName = "EvaluationStart";
		private const string DateFormat = "yyyy-MM-dd";

		private readonly RegistryKey root;
		private readonly string keyPath;
		private readonly bool recordFirstUse;

		public RegistryEvaluationMonitor(string keyPath, bool localMachine, bool recordFirstUse)
		{
			this.keyPath = keyPath;
			this.root = localMachine ? Registry.LocalMachine : Registry.CurrentUser;
			this.recordFirstUse = recordFirstUse;
		}

		/// <summary>
		/// Whole days from the first use to today. A first use that can't be read, or that lies in the
		/// future, counts as long past any evaluation.
		/// </summary>
		public int DaysInUse
		{
			get
			{
				object stored;
				using (RegistryKey key = root.OpenSubKey(keyPath)) stored = key == null ? null : key.GetValue(FirstUseValueName);
				if (stored == null)
				{
					if (!recordFirstUse) return 0;
					using (RegistryKey key = root.CreateSubKey(keyPath)) key.SetValue(FirstUseValueName, DateTime.Today.ToString(DateFormat, CultureInfo.InvariantCulture));
					return 0;
				}
				DateTime firstUse;
				if (!DateTime.TryParseExact(stored.ToString(), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out firstUse)) return int.MaxValue;
				if (firstUse > DateTime.Today) return int.MaxValue;
				return (DateTime.Today - firstUse).Days;
			}
		}
	}
}
