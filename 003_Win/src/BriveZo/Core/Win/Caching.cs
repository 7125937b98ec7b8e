/*
 * Returns the current HTTP request's cache when one exists, otherwise the application-wide runtime
 * cache.
 */
using System.Web;
using System.Web.Caching;

namespace BriveZo.Core.Win
{
	public class Caching
	{
		public static Cache Cache
		{
			get
			{
				if (HttpContext.Current != null) return HttpContext.Current.Cache;
				else return HttpRuntime.Cache;
			}
		}
	}
}
