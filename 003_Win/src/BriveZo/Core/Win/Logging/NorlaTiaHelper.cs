/*
 * Sends a usage event to a web endpoint as a form-encoded POST and returns the response body as
 * text. LogUsageAsync hands the work to the URL-less LogUsage through the delegate's BeginInvoke,
 * which runs it on a thread-pool thread, so the caller never waits and the result is not used. The
 * static IsActive flag turns that asynchronous path off. The middle overload builds the endpoint
 * from Strings.norlaTiaLoggingUrl and swallows every exception, returning an empty string on
 * failure. The Uri overload does the actual request and lets its errors propagate.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Windows.Forms;
using BriveZo.Core.Win.Logging;
using log4net;

namespace BriveZo.Core.Win.Logging
{
    public class NorlaTiaHelper
    {
        /// <summary>
        /// Public, static and mutable; only LogUsageAsync reads it, so the two synchronous
        /// overloads send regardless of its value.
        /// </summary>
        public static bool IsActive = true;

        public delegate string LogUsageAsyncDelegate(string usageCode, string extraData);

        public static void LogUsageAsync(string usageCode, string extraData)
        {
            if (IsActive)
            {
                var del = new LogUsageAsyncDelegate(LogUsage);
                // No callback or state is passed, so the returned string is never collected.
                del.BeginInvoke(usageCode, extraData, null, null);
            }
        }

        public static string LogUsage(string usageCode, string extraData)
        {
            var ret = string.Empty;

            try
            {
                var uri = new Uri(Strings.norlaTiaLoggingUrl);
                ret = LogUsage(uri, usageCode, extraData);
            } catch  { }

            return ret;
        }

        public static string LogUsage(Uri uri, string usageCode, string extraData)
        {
            const string codeFormat = "code={0}&machine_code={1}&log=6&data={2}";
            var machineCode = SystemInformation.ComputerName;
            // Only extraData is URL-encoded, so "a b&c" becomes "a+b%26c"; usageCode and the
            // machine name are inserted as given.
            var parameters = string.Format(codeFormat, usageCode, machineCode, HttpUtility.UrlEncode(extraData));
            string ret = null;

            var req = (HttpWebRequest)HttpWebRequest.Create(uri);
            req.UserAgent = "ObreTix BriveZo";
            // 7000 ms, which is seven seconds for getting the request stream and for the response.
            req.Timeout = 7000;

            if (!string.IsNullOrEmpty(parameters))
            {
                req.Method = "POST";
                // The declared length must equal the bytes written; StreamWriter's default
                // encoding is UTF-8, which matches this count.
                req.ContentLength = Encoding.UTF8.GetByteCount(parameters);
                req.ContentType = "application/x-www-form-urlencoded";

                using (var sw = new StreamWriter(req.GetRequestStream()))
                {
                    sw.Write(parameters);
                    if (sw != null)
                        sw.Close();
                }
            }

            // GetResponse throws a WebException for error status codes, which reaches the caller
            // of this overload.
            using (var response = (HttpWebResponse)req.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                {
                    using (var reader = new StreamReader(stream))
                    {
                        ret = reader.ReadToEnd();
                        reader.Close();
                    }
                    response.Close();
                }
            }

            return ret;
        }
    }
}
