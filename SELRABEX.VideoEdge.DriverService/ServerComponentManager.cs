using System;
using SoftwareHouse.CrossFire.Common.Core;
using System.Diagnostics;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SELRABEX.HardwareInterface.VideoEdgeHardwareInterface;

namespace SELRABEX.VideoEdge.DriverService
{
    /// <summary>
    /// Static class to store pointers to the cross fire classes needed by the service. Note that this is a singleton pattern.
    /// </summary>
    public static class ServerComponentManager
    {
        #region Constructor

        /// <summary>
        /// Static constructor for ServiceComponentManager class.
        /// </summary>
        static ServerComponentManager()
        {
            // It is assumed that HardwareInterface.config will be present and that VerboseMode will be 
            // off by default. This means that we will create a trace log by default so that we receive 
            // no response whatsoever if these assumptions are incorrect - the system should not fail 
            // silently. Hence we try to subscribe to the service lost events, and if the trace log has 
            // not been created we access it to cause it to be created.
            // Do not remove the following code even though it serves no apparent purpose.
            // See VideoEdgeDriverServiceInstaller.Commit for a reason for creating the trace log this way.
            _traceLogger = new ErrorLogger(true);

            // This is the first chance we get to subscribe to these events due to the strange way we 
            // boot the system (the CrossFire application framework finds the server rather than the 
            // other way around). The constructor must be static or Visual Studio's designer will fail.
            try
            {
                // If ClientServerConnection fails its type initialization, the exception is
                // swallowed and no handlers are attached, but the trace logger above already
                // exists.
                ClientServerConnection.LostServerCommunication += new EventHandler(OnClientServerConnectionLost);
                ClientServerConnection.ServerCommunicationRestored += new EventHandler(OnClientServerConnectionRestored);
            }
            catch (TypeInitializationException)
            {
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating whether CrossFire is started.
        /// </summary>
        public static bool IsCrossFireStarted
        {
            // This is the same flag StartCrossFire sets, so it reads true from the moment
            // connecting begins, not when a connection succeeds.
            get { return ClientServerConnection.Instance.HeartBeat; }
        }

        /// <summary>
        /// Gets the short, display, name used for the server component by the Server's ServerComponentFactory class.
        /// </summary>
        /// <value>The short name.</value>
        public static string ShortName
        {
            get { return SELRABEX.HardwareInterface.VideoEdgeHardwareInterface.ServerComponentFactory.ShortName; }
        }

        /// <summary>
        /// Gets the class name used for the server component by the Server's ServerComponentFactory class.
        /// </summary>
        /// <value>The name of the class.</value>
        public static string ClassName
        {
            get { return SELRABEX.HardwareInterface.VideoEdgeHardwareInterface.ServerComponentFactory.ClassName; }
        }

        /// <summary>
        /// Gets the service name used for the service by the Server's ServerComponentFactory class.
        /// </summary>
        /// <value>The name of the service.</value>
        public static string ServiceName
        {
            get { return SELRABEX.HardwareInterface.VideoEdgeHardwareInterface.ServerComponentFactory.ServiceName; }
        }

        /// <summary>
        /// Gets the installer display name used for the service by the Server's ServerComponentFactory class.
        /// </summary>
        /// <value>The name of the installer display.</value>
        public static string InstallerDisplayName
        {
            get { return SELRABEX.HardwareInterface.VideoEdgeHardwareInterface.ServerComponentFactory.InstallerDisplayName; }
        }

        /// <summary>
        /// Gets the installer description used for the service by the Server's ServerComponentFactory class.
        /// </summary>
        /// <value>The installer description.</value>
        public static string InstallerDescription
        {
            get { return SELRABEX.HardwareInterface.VideoEdgeHardwareInterface.ServerComponentFactory.InstallerDescription; }
        }

        /// <summary>
        /// Gets the name of the installer service used for the service by the Server's ServerComponentFactory class.
        /// </summary>
        /// <value>The name of the installer service.</value>
        public static string InstallerServiceName
        {
            get { return SELRABEX.HardwareInterface.VideoEdgeHardwareInterface.ServerComponentFactory.InstallerServiceName; }
        }

        /// <summary>
        /// Null means no component exists; CreateServiceComponent and DestroyServiceComponent both
        /// rely on this.
        /// </summary>
        private static ServerComponent WindowsServiceComponent { get; set; }
        /// <summary>
        /// Gets a value indicating whether or not this object has been initialised (i.e. the trace logger has been
        /// instantiated).
        /// </summary>
        /// <value>
        /// True if initialised; false otherwise.
        /// </value>
        public static bool IsInitialized
        {
            // This is true from the static constructor until Dispose clears the logger; Initialize
            // makes it true again.
            get { return ServerComponentManager._traceLogger != null; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Recreate and reconnect the server component after connection to the server has been restored.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">The event arguments.</param>
        private static void OnClientServerConnectionRestored(object sender, EventArgs e)
        {
            // The component is only created here, on a restored connection, never by
            // StartCrossFire itself.
            ConnectServerComponent();
        }

        /// <summary>
        /// Destroys and disconnect the server component after connection to the server has been lost.
        /// </summary>
        /// <param name="sender">The object which raised the event.</param>
        /// <param name="e">The event arguments.</param>
        private static void OnClientServerConnectionLost(object sender, EventArgs e)
        {
            DisconnectServerComponent();
        }

        /// <summary>
        /// Starts the cross fire bits of the ServerComponentManager.
        /// </summary>
        /// <remarks>
        /// Note that in previous versions this involved also creating a service component, but now we only create
        /// a service component after the ClientServerConnected event.
        /// </remarks>
        public static void StartCrossFire()
        {
            // HeartBeat doubles as the "already started" marker, so repeated calls do not
            // reconnect.
            if (ClientServerConnection.Instance.HeartBeat)
            {
                return;
            }

            // The flag is set before ConnectToServer runs. Any call made while connecting, or
            // after ConnectToServer throws, returns early above.
            ClientServerConnection.Instance.HeartBeat = true;
            ClientServerConnection.Instance.ConnectToServer();
        }

        /// <summary>
        /// Stops the cross fire aspects of the ServerComponentManager.
        /// </summary>
        public static void StopCrossFire()
        {
            // The component is shut down first, while the connection it uses has not yet been
            // disposed.
            DisconnectServerComponent();
            
            // The connection is disposed only when HeartBeat is set. Dispose below disposes it
            // unconditionally.
            if (ClientServerConnection.Instance.HeartBeat)
            {
                ClientServerConnection.Instance.Dispose();
            }
        }

        /// <summary>
        /// Write log entry using the ErrorLogger object.
        /// </summary>
        /// <param name="message"> message to be logged. </param>
        /// <param name="logEntryType"> log type. </param>
        public static void WriteLogEntry(string message, EventLogEntryType logEntryType)
        {
            // After Dispose the logger is null, and messages are dropped without error until
            // Initialize runs.
            if (_traceLogger != null)
            {
                _traceLogger.WriteLogEntry(message, logEntryType);
            }
        }

        /// <summary>
        /// Initializes ServerComponentManager.
        /// </summary>
        public static void Initialize()
        {
            // Once Dispose has cleared the logger, this is the only place that creates it again.
            if (_traceLogger == null)
            {
                _traceLogger = new ErrorLogger(true);
            }
        }

        /// <summary>
        /// Creates the service component.
        /// </summary>
        private static void CreateServiceComponent()
        {
            // Repeated restore events reuse the existing component rather than creating a second
            // one.
            if (WindowsServiceComponent == null)
            {
                WindowsServiceComponent = SELRABEX.HardwareInterface.VideoEdgeHardwareInterface.ServerComponentFactory.CreateServerComponent();
            }
        }

        /// <summary>
        /// Connects the windows service component and ensures that it exists before doing so.
        /// </summary>
        private static void ConnectServerComponent()
        {
            CreateServiceComponent();
            // Connect is called on every restore, even when the component already existed.
            WindowsServiceComponent.Connect();
        }

        /// <summary>
        /// Disconnects the windows service component.
        /// </summary>
        private static void DisconnectServerComponent()
        {
            DestroyServiceComponent();
        }

        /// <summary>
        /// Disconnects and then destroys the windows service component - but only if it exists.
        /// </summary>
        private static void DestroyServiceComponent()
        {
            // Don't destroy it if it doesn't exist!
            if (WindowsServiceComponent == null)
            {
                return;
            }

            // The reference is cleared only after Shutdown returns. If Shutdown throws, the
            // component is kept and the next call tries again.
            WindowsServiceComponent.Shutdown();
            // Clearing the reference lets the next restored connection create a fresh component.
            WindowsServiceComponent = null;
        }

        /// <summary>
        /// Dispose call to  ClientServerConnection and ErrorLogger.
        /// </summary>
        public static void Dispose()
        {
            // The order matters: the component first, then the logger, then the connection.
            DestroyServiceComponent();

            if (_traceLogger != null)
            {
                _traceLogger.Dispose();
                _traceLogger = null;
            }

            // Unlike StopCrossFire, this does not check HeartBeat.
            ClientServerConnection.Instance.Dispose();
        }

        #endregion

        #region Data Members

        /// <summary>
        /// A trace logger.
        /// </summary>
        private static ErrorLogger _traceLogger;

        #endregion
    }
}
