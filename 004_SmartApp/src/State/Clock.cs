using System;
using Newtonsoft.Json.Linq;
using DynamicData;
using Newtonsoft.Json;
using SmartApp.Common;

namespace SmartApp.State
{
    public class Clock
    {
        //
        // Provides a utc web-timestamp that is swiftly synchronized with the web-servers
        // time and adapts to system clock changes.
        //
        // To that end if uses DateTimeOffset UtcNow. This property return the UTC now time
        // derived by the system uptime and the local systems clock. The system time can
        // jitter, be skewed or can get completely off between two invocations of this method.
        //
        // To make Clock adapt to web-servers time (+/- jitter) it introduces a localSkew, which is
        // the skew measured by comparing the time stamp given by the web-server and the local clock.
        //
        // This makes UtcNow tiem efficient, because it does not call the web-server (every time)
        // and does not slow down when Utcnow gets called often, thus it can get used a lot safely.
        //
        // It is inherently thread save by using a lock.
        //

        private static readonly object lockObject = new object();
        private TimeSpan? localSkew;


        public void Synchronize(DateTimeOffset serverNow)
        {
            lock (lockObject)
            {
                // Differences under one minute are treated as jitter: the skew is cleared and the
                // raw system clock is used.
                if ((DateTimeOffset.UtcNow - serverNow).Duration() < TimeSpan.FromMinutes(1))
                {
                    localSkew = null;
                    return; // no need to sync
                }

                // Positive when the server is ahead; for example, a server 90 s ahead gives +90 s,
                // which UtcNow adds to every reading.
                localSkew = serverNow - DateTimeOffset.UtcNow;
            }
        }

        public DateTimeOffset UtcNow
        {
            get
            {
                lock (lockObject)
                {
                    if (!localSkew.HasValue)
                    {
                        return DateTimeOffset.UtcNow;
                    }

                    // The skew is applied to a fresh system reading, so later local clock changes
                    // still carry through.
                    return DateTimeOffset.UtcNow + localSkew.Value;
                }
            }
        }

    }
}
