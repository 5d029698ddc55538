using System;
using System.Configuration;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.ServiceProcess;
using SELRABEX.HardwareInterface.VideoEdgeHardwareInterface;
using System.Globalization;

namespace SELRABEX.VideoEdge.DriverService
{
    /// <summary>
    /// Class to implement the basis for a service to be run by Service Control Manager.
    /// </summary>
    public class WindowsService : ServiceBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsService"/> class.
        /// </summary>
        public WindowsService()
        {
            // Must run before InitializeComponent, which reads ServerComponentManager.ServiceName.
            ServerComponentManager.Initialize();

            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Entry point for the service. it will either launch a new process or start a service depending on whether 
        /// it has been passed user interactive environment.
        /// </summary>
        /// <param name="args">The arguments.</param>
        public void Run(string[] args)
        {
            // An absent key therefore leaves false. The three counts below start at 0 and are
            // raised to 1 when absent.
            NvrAppConfig.SkipRecoveredEvents = false; // This can be changed using the config file.

            // Read the config file for the no. of days to bother with recovering events after SELRABEX.VideoEdge.DriverService stops working.
            // Defaults will be adopted where no value is present in the file.
            try
            {
                // Attempt to open the app.config.
                AppSettingsReader appSettings = new AppSettingsReader();

                // Read values.
                if (ConfigurationManager.AppSettings["SkipRecoveredEvents"] != null)
                {
                    NvrAppConfig.SkipRecoveredEvents = (bool)appSettings.GetValue("SkipRecoveredEvents", typeof(bool));
                }
                // Each key is looked up in AppSettings first because AppSettingsReader.GetValue
                // throws InvalidOperationException for an absent key.
                if (ConfigurationManager.AppSettings["MinimumTimeBetweenRecoveredEvents"] != null)
                {
                    NvrAppConfig.MinimumTimeBetweenRecoveredEvents = (int)appSettings.GetValue("MinimumTimeBetweenRecoveredEvents", typeof(int));
                }
                // Clamp to at least 1, so 0 or -5 becomes 1.
                if (NvrAppConfig.MinimumTimeBetweenRecoveredEvents < 1)
                {
                    NvrAppConfig.MinimumTimeBetweenRecoveredEvents = 1;
                }

                if (ConfigurationManager.AppSettings["MinimumEventGap"] != null)
                {
                    NvrAppConfig.MinimumEventGap = (int)appSettings.GetValue("MinimumEventGap", typeof(int));
                }
                if (NvrAppConfig.MinimumEventGap < 1)
                {
                    NvrAppConfig.MinimumEventGap = 1;
                }
                
                if (ConfigurationManager.AppSettings["EventRecoveryDays"] != null)
                {
                    NvrAppConfig.EventRecoveryDays = (int)appSettings.GetValue("EventRecoveryDays", typeof(int));
                }
                if (NvrAppConfig.EventRecoveryDays < 1)
                {
                    NvrAppConfig.EventRecoveryDays = 1;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as text that does not parse as the requested type, skips the
                // remaining reads and their clamps. Later counts then keep the value they had, 0
                // on first run.
                Trace.WriteLine("Attempt to read configuration file for SkipRecoveredEvents" +
                                " failed; defaulted to true. Reason: \n   " + ex.Message);
            }

            try
            {
                // True when started from a console rather than by the Service Control Manager. The
                // service then runs in this process until Q is pressed.
                if (Environment.UserInteractive)
                {
                    // Enable console output so Service startup info goes to stdout for debugging purposes.
                    ServerComponentTrace.EnableConsoleOutput();

                    // Start the service in a process instead of the service control manager
                    OnStart(args);

                    // Used as a dummy loop to keep the console process running till you hit q.
                    ConsoleKeyInfo key;
                    // ReadKey blocks for each key. ConsoleKey ignores Shift, so q and Q both stop.
                    do
                    {
                        key = Console.ReadKey();
                    }
                    while (key.Key != ConsoleKey.Q);

                    OnStop();
                }
                else
                {
                    // Create a new instance of the VideoEdgeHardwareInterface and run it as a service. 
                    ServiceBase[] servicesToRun = new ServiceBase[]
                    {
                        new WindowsService()
                    };

                    // Start the service, this will run forever
                    ServiceBase.Run(servicesToRun);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("VideoEdgeDriverWindowsService.InitializeComponent got exception as " + 
                    ex.Message + ": " + ex.StackTrace);
            }            
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Allows a derived class to process the start commands.
        /// </summary>
        /// <param name="args">The arguments.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected override void OnStart(string[] args)
        {
            // The lock serialises OnStart, OnStop and the OnStop call made from Dispose.
            lock (_lockObject)
            {
                try
                {
                    // Before doing anything else, see if we need to attach a debugger to this process.
                    NameValueCollection appSettings = ConfigurationManager.AppSettings;
                    
                    // The debugger is launched only for a key spelled exactly LaunchDebugger with
                    // the value exactly "1". Both comparisons are case-sensitive.
                    if (appSettings.Count > 0)
                    {
                        // Check if the LaunchDebugger config entry is set to '1'.
                        foreach (string key in appSettings.AllKeys.Where(key => key.Equals("LaunchDebugger")).Where(key => appSettings[key].Equals("1")))
                        {
                            // Launch the debugger.
                            Debugger.Launch();
                        }
                    }

                    // If we're already started we need do nothing - just ignore this and return.
                    if (ServerComponentManager.IsCrossFireStarted)
                    {
                        // A repeated start is a no-op. Returning inside the lock still releases
                        // it.
                        return;
                    }

                    // Start crossfire bits.
                    ServerComponentManager.StartCrossFire();
                }
                // Consume any exceptions and write details to the trace log file.
                catch (Exception ex)
                {
                    // Swallowing the exception lets OnStart return normally, so the Service
                    // Control Manager reports the service as running even when StartCrossFire
                    // threw.
                    Trace.WriteLine("VideoEdgeDriverWindowsService.OnStart got exception as " + 
                                    ex.Message + ": " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Allows a derived class to process the stop commands and free resources.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected override void OnStop()
        {
            lock (_lockObject)
            {
                try
                {
                    // Stop crossfire
                    ServerComponentManager.StopCrossFire();
                }
                // Consume any exceptions and write details to the trace log file.
                catch (Exception ex)
                {
                    Trace.WriteLine("VideoEdgeDriverWindowsService.OnStop got exception as " + 
                                    ex.Message + ": " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// True when called by Dispose method. Set to False when called by finalizer.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is set in InitializeComponent, so this runs only for a fully constructed
            // instance. OnStop runs before ServerComponentManager is disposed, so StopCrossFire
            // still has the manager.
            if (disposing && (components != null))
            {
                OnStop();
                components.Dispose();
                ServerComponentManager.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ServiceName = ServerComponentManager.ServiceName;

            // Hook CurrentDomain UnhandleException
            AppDomain currentDomain = AppDomain.CurrentDomain;
            currentDomain.UnhandledException += UnhandledExceptionEventHandler;
        }

        // Create this eventhandler in the service layer class for exception handling.
        private void UnhandledExceptionEventHandler(object sender, UnhandledExceptionEventArgs e)
        {
            // Build text describing the expcetion
            string sourceName = string.Format(CultureInfo.InvariantCulture, "SELRABEX." + ServerComponentManager.ClassName + ".DriverService");

            Exception ex = (Exception)e.ExceptionObject;

            StringBuilder exceptionDetails = new StringBuilder("\r\n\r\nUnhandledException logged by UnhandledExceptionModule.dll:\r\n\r\nappId=");
            // Null when the domain carries no ".appId" entry. The text then reads "appId=" with
            // nothing after it.
            string appId = (string)AppDomain.CurrentDomain.GetData(".appId");
            
            if (appId != null)
            {
                exceptionDetails.Append(appId);
            }

            // One block per exception, outermost first, down the InnerException chain.
            while (ex != null)
            {
                exceptionDetails.AppendFormat("\r\n\r\ntype={0}\r\n\r\nmessage={1}\r\n\r\nstack=\r\n{2}\r\n\r\n",
                    ex.GetType().FullName, ex.Message, ex.StackTrace);
                ex = ex.InnerException;
            }

            // Log the exception 
            if (ServerComponentManager.IsInitialized)
            {
                ServerComponentManager.WriteLogEntry(exceptionDetails.ToString(), EventLogEntryType.Error);
            }
            else
            {
                // Used when the manager is not initialised. The entry goes straight to the
                // Application event log under a source named from ClassName, and creating a
                // missing source needs administrative rights.
                using (EventLog eventLog = new EventLog())
                {
                    if (!EventLog.SourceExists(sourceName))
                    {
                        EventLog.CreateEventSource(sourceName, "Application");
                    }

                    eventLog.Source = sourceName;
                    eventLog.WriteEntry(exceptionDetails.ToString(), EventLogEntryType.Error);
                }
            }

            // Stop the service to avoid undefined behavior.
            Stop();
        }

        #endregion

        #region Data Members
        private IContainer components;
        private readonly object _lockObject = new object();
        #endregion
    }
}
