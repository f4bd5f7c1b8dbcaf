/*
 * Writes tagged messages to the console, raises OnLogMessage for each one, and keeps a timestamped
 * history of up to 200 recent lines for GetRecentLogs.
 */
using Microsoft.AppCenter.Crashes;
using System;
using System.Collections.Concurrent;

namespace SmartApp.Common
{
    public abstract class Logger
    {
        public static event EventHandler<string> OnLogMessage;

        /// <summary>
        /// A concurrent queue, so loggers on different threads can enqueue and trim without a lock.
        /// </summary>
        private static readonly ConcurrentQueue<string> recentLogs = new ConcurrentQueue<string>();

        public static void D(string tag, string message)
        {
            Print(tag + ": " + message);
        }

        public static void E(string tag, string message, Exception exception)
        {
            Print(tag + ": " + message);
            Print(exception.ToString());
        }

        private static void Print(string message)
        {
            try
            {
                Console.WriteLine(message);

                OnLogMessage?.Invoke(null, message);
                
                recentLogs.Enqueue(DateTime.Now + " " + message);
                // Drops the oldest lines until at most 200 remain.
                while (recentLogs.Count > 200 && recentLogs.TryDequeue(out _))
                {
                }
            }
            catch (Exception exception)
            {
                // Failures in console output or event handlers are reported to Crashes instead of
                // being thrown to the caller. A handler that throws also stops that message from
                // being queued.
                Crashes.TrackError(exception);
            }
        }

        public static string GetRecentLogs()
        {
            return string.Join("\n", recentLogs);
        }
    }
}
