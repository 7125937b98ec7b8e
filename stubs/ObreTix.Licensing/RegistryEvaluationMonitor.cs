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
				DateTime firstUse;
				using (RegistryKey key = root.CreateSubKey(keyPath))
				{
					object stored = key.GetValue(FirstUseValueName);
					if (stored == null)
					{
						if (!recordFirstUse) return 0;
						key.SetValue(FirstUseValueName, DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
						return 0;
					}
					if (!DateTime.TryParseExact(stored.ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out firstUse)) return int.MaxValue;
				}
				if (firstUse > DateTime.Today) return int.MaxValue;
				return (DateTime.Today - firstUse).Days;
			}
		}
	}
}
