using System.Diagnostics;

namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    /// <summary>
    /// The VideoEdge4 client's trace writer; the "VideoEdge4ClientTrace" switch in the host's .config sets the level written.
    /// </summary>
    internal static class VideoEdge4ClientTrace
    {
        /// <summary>
        /// The third argument is the default level, so a host config without this switch writes
        /// every level up to Verbose.
        /// </summary>
        private static readonly TraceSwitch _traceSwitch = new TraceSwitch("VideoEdge4ClientTrace", "VideoEdge4 client trace", "Verbose");

        public static void WriteLine(string message)
        {
            WriteLine(message, TraceLevel.Info);
        }

        public static void WriteLine(string message, TraceLevel level)
        {
            // TraceLevel rises with detail, so a message is written only when its level is at or
            // below the configured switch level.
            if (_traceSwitch.Level >= level)
            {
                Trace.WriteLine(message, "VideoEdge4 " + level);
            }
        }
    }
}
