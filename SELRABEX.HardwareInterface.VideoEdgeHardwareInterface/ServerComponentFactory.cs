using System.Diagnostics;
using SoftwareHouse.CrossFire.Common.Core;

namespace SELRABEX.HardwareInterface.VideoEdgeHardwareInterface
{
    /// <summary>
    /// Names the VideoEdge driver for the platform and creates its server component.
    /// </summary>
    public static class ServerComponentFactory
    {
        public const string ShortName = "VideoEdge";

        public const string ClassName = "VideoEdge";

        public const string ServiceName = "SELRABEXVideoEdgeDriverService";

        public const string InstallerDisplayName = "SELRABEX VideoEdge Driver Service";

        public const string InstallerDescription = "Connects VideoEdge NVRs to the platform.";

        /// <summary>
        /// Tied to ServiceName so the installed service and the running service cannot carry
        /// different names.
        /// </summary>
        public const string InstallerServiceName = ServiceName;

        /// <summary>
        /// Creates the VideoEdge server component.
        /// </summary>
        public static ServerComponent CreateServerComponent()
        {
            Trace.WriteLine("VideoEdge server component created.");
            return new ServerComponent(ShortName);
        }
    }

    /// <summary>
    /// The driver's settings, read from the service's configuration file.
    /// </summary>
    public static class NvrAppConfig
    {
        /// <summary>
        /// WindowsService.Run sets these from appSettings before the service starts. Until then
        /// they are false or 0, and Run raises the three counts to at least 1.
        /// </summary>
        public static bool SkipRecoveredEvents { get; set; }

        public static int MinimumTimeBetweenRecoveredEvents { get; set; }

        public static int MinimumEventGap { get; set; }

        public static int EventRecoveryDays { get; set; }
    }
}
