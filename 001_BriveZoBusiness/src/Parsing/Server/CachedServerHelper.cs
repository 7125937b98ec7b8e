using System.Web.Caching;
using System.Windows.Forms;
using BriveZo.Business.Domain;
using BriveZo.Core.Win;
using log4net;

namespace BriveZo.Business.Parsing.Server
{
    /// <summary>
    /// ServerHelper extension that stores the stream information in the Cache for faster responses
    /// </summary>
    public class CachedServerHelper : ServerHelper
    {
        private static ILog log = LogManager.GetLogger(typeof(CachedServerHelper));
        private static bool isDebugEnabled = log.IsDebugEnabled;        
        /// <summary>
        /// Retrieves information about the given server, Data is cached for the number of seconds stated in cacheTime property
        /// </summary>
        /// <param name="server">Server generating the stream</param>
        /// <param name="cacheTime">Time in seconds that the information is stored</param>
        public static StreamInfo LoadStreamInfo(Domain.Server server, int cacheTime, string key)
        {
            StreamInfo info = Caching.Cache[server.FullUrlWithMount + key] as StreamInfo;

            if (info == null)
            {
                if (isDebugEnabled)
                {
                    log.Debug("Retrieving information about stream");
                }

                info = LoadStreamInfo(server);

                if (info != null)
                {
                    Caching.Cache.Add(server.FullUrlWithMount + key, info, null, System.DateTime.Now.AddSeconds(cacheTime), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                }
                else
                {
                    log.Error("An error had occurred retrieving stream information!");
                }
            }
            else
            {
                if (isDebugEnabled)
                {
                    log.Debug("stream information loaded from CACHE");
                }            
            }

            return info;
        }

        public static ServerStatus GetServerStatus(Domain.Server server, int cacheTime, string key)
        {
            ServerStatus serverStatus = Caching.Cache[string.Format("{0}{1}", server.FullUrlWithMount, key)] as ServerStatus;

            if (serverStatus == null)
            {
                serverStatus = GetServerStatus(server);

                if (serverStatus != null)
                {
                    Caching.Cache.Add(string.Format("{0}{1}", server.FullUrlWithMount, key), serverStatus, null, System.DateTime.Now.AddSeconds(cacheTime), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
                }
            }

            return serverStatus;
        }
    }
}
