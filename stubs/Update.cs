// Stand-in for the maker's Update library (not available here): asks a version-check address for
// the newest version of the product.
using System;
using System.Net;
using System.Threading;

namespace Update
{
    public interface Updateable
    {
        /// <summary>
        /// 1: the version is current; 0: a newer version is out; -1: the check failed.
        /// </summary>
        void CheckedForUpdate(int result);
    }

    public class Checker
    {
        /// <summary>
        /// Asks the url in the background; the answer is the newest version number as text. The
        /// result is handed back on the caller's thread.
        /// </summary>
        public Checker(string url, string product, string version, Updateable updateable)
        {
            SynchronizationContext caller = SynchronizationContext.Current ?? new SynchronizationContext();
            string query = url + "?product=" + Uri.EscapeDataString(product) + "&version=" + Uri.EscapeDataString(version);

            new Thread(() =>
            {
                int result;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        Version newest = new Version(client.DownloadString(query).Trim());
                        result = newest > new Version(version) ? 0 : 1;
                    }
                }
                catch (Exception)
                {
                    result = -1;
                }
                caller.Post(state => updateable.CheckedForUpdate(result), null);
            }) { IsBackground = true }.Start();
        }
    }
}
