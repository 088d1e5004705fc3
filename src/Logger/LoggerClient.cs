/*
 * Writes error and information entries through Trace through one shared Log instance. Each entry
 * is its message followed by each detail on a line of its own.
 */
using System;
using System.Diagnostics;

namespace Logger
{
    /// <summary>
    /// The program's log: each entry and its details go through System.Diagnostics.Trace.
    /// </summary>
    public class LoggerClient
    {
        public static readonly LoggerClient Log = new LoggerClient();

        public void LogError(string message, string[] details)
        {
            // The entry is passed as the argument to "{0}", so braces inside it are never read as
            // format items.
            Trace.TraceError("{0}", Entry(message, details));
        }

        public void LogInformation(string message, string[] details)
        {
            Trace.TraceInformation("{0}", Entry(message, details));
        }

        private static string Entry(string message, string[] details)
        {
            return message + Environment.NewLine + string.Join(Environment.NewLine, details);
        }
    }
}
