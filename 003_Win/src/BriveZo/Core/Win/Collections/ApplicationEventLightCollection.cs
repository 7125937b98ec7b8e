/*
 * A typed collection of light application events. ToLogString writes a header with the calling
 * assembly's simple name and version, then one timestamped line per event, followed by the
 * exception text whenever an event carries one.
 */
using System;
using System.Reflection;
using System.Text;

using BriveZo.Core.Win.Extensibility;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Core.Win.Collections
{
	public sealed class ApplicationEventLightCollection : CollectionContainer<ApplicationEventLight>
	{
		public ApplicationEventLightCollection()
			: base()
		{
		}

		public string ToLogString()
		{
			StringBuilder what = new StringBuilder();
			Assembly current = Assembly.GetCallingAssembly();
			what.AppendLine(string.Format("{0} (v.{1}) log:", current.GetSimpleName(), current.GetName().Version));
			foreach (ApplicationEventLight e in Items)
			{
				what.AppendFormat("[{0}] - {1}\r\n", e.TimeStamp, e.Message);
				if (e.Exception != null) what.AppendLine(e.Exception.ToString());
			}
			return what.ToString();
		}
	}
}
