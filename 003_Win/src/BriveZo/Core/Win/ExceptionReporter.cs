using System;
using System.Text;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Core.Win
{
	/// <summary>
	/// Holds what an error report tells (the exception, the user's message and details, the system
	/// information, a screenshot) and sends it as text to the error reporting address.
	/// </summary>
	public class ExceptionReporter
	{
		public Exception Exception { get; set; }
		public bool IncludeSystemInformation { get; set; }
		public string AdditionalSystemInformation { get; set; }
		public byte[] ScreenshotData { get; set; }
		public string Message { get; set; }
		public string UserName { get; set; }
		public string UserEmail { get; set; }
		public bool Automatic { get; set; }
		public string Version { get; set; }

		public string GetFormattedSystemInformation()
		{
			StringBuilder what = new StringBuilder();
			what.AppendLine("Operating system: " + Environment.OSVersion);
			what.AppendLine("Runtime: " + Environment.Version);
			what.AppendLine("Machine: " + Environment.MachineName);
			what.AppendLine("Processors: " + Environment.ProcessorCount);
			what.AppendLine("Working set: " + Environment.WorkingSet);
			if (!string.IsNullOrEmpty(AdditionalSystemInformation)) what.AppendLine(AdditionalSystemInformation);
			return what.ToString();
		}

		public string SendReport()
		{
			StringBuilder report = new StringBuilder();
			report.AppendLine("Version: " + Version);
			report.AppendLine("User: " + UserName + " <" + UserEmail + ">");
			report.AppendLine("Automatic: " + Automatic);
			report.AppendLine("Message: " + Message);
			report.AppendLine("Exception: " + Exception);
			if (IncludeSystemInformation) report.AppendLine(GetFormattedSystemInformation());
			if (ScreenshotData != null) report.AppendLine("Screenshot: " + Convert.ToBase64String(ScreenshotData));
			return NorlaTiaHelper.LogUsage(new Uri(Strings.errorReportingUrl), Automatic ? "error-automatic" : "error", report.ToString());
		}
	}
}
