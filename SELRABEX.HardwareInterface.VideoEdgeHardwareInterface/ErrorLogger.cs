using System;
using System.Diagnostics;

namespace SELRABEX.HardwareInterface.VideoEdgeHardwareInterface
{
    /// <summary>
    /// The driver's trace output.
    /// </summary>
    public static class ServerComponentTrace
    {
        /// <summary>
        /// Sends the trace to the console as well as to the configured listeners.
        /// </summary>
        public static void EnableConsoleOutput()
        {
            // Checks for an existing console listener so that repeated calls do not add a second
            // one and print every line twice.
            foreach (TraceListener listener in Trace.Listeners)
            {
                if (listener is ConsoleTraceListener)
                {
                    return;
                }
            }

            Trace.Listeners.Add(new ConsoleTraceListener());
        }
    }

    /// <summary>
    /// Writes the driver's log entries to the trace log.
    /// </summary>
    public sealed class ErrorLogger : IDisposable
    {
        public ErrorLogger(bool createTraceLog)
        {
            if (createTraceLog)
            {
                // AutoFlush is turned on only when a trace log is requested, so each entry reaches
                // the listeners as it is written.
                Trace.AutoFlush = true;
                Trace.WriteLine("VideoEdge driver trace log started.");
            }
        }

        public void WriteLogEntry(string message, EventLogEntryType logEntryType)
        {
            // The entry type becomes the category, so the output reads like "Error: message".
            Trace.WriteLine(message, logEntryType.ToString());
        }

        public void Dispose()
        {
            // Dispose only flushes. The listeners stay registered and AutoFlush keeps its value.
            Trace.Flush();
        }
    }
}
