namespace CalmeLio.Common.VideoEdge4.Common
{
    using SoftwareHouse.CrossFire.Common.Shared;

    /// <summary>
    /// This class links a device activity log type with the NVR4DeviceActivityFormat base class
    /// for all NVR4 Device Integration messages that will be sent.
    /// </summary>
    public class NVR4DeviceActivity : JournalLogTypeBase
    {
        /// <inheritdoc />
        public override System.Type FormatBaseType
        {
            get
            {
                // Message formats for this log type derive from this base class.
                return typeof(NVR4DeviceActivityFormat);
            }
        }

        /// <inheritdoc />
        public override string Name
        {
            get
            {
                // Uses the runtime type, so a derived class reports its own class name rather than
                // "NVR4DeviceActivity".
                return this.GetType().Name;
            }
        }
    }
}
