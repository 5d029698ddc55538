/*
 * Integer codes for device state events, stored as an event id in journal log rows; DataContract
 * and EnumMember let DataContractSerializer carry each member by name.
 */
using System.Runtime.Serialization;

namespace CalmeLio.Common.VideoEdge4.Common
{
    /// <summary>
    /// Associated with the event id of the VideoEdge device state events
    /// in the JournalLogData table.
    /// </summary>

    [DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
    public enum JournalLogDeviceStateCodes
    {
        /// <summary>
        /// Zero is the enum's default, so an unset or uninitialised code reads as Unknown.
        /// </summary>
        [EnumMember]
        Unknown = 0,
        /// <summary>
        /// Explicit values keep stored event ids stable even if members are reordered.
        /// </summary>
        [EnumMember()]
        HardDriveFailure = 1,
        [EnumMember()]
        Rebooted = 2,
        [EnumMember]
        RAIDDegraiding = 3,
        [EnumMember]
        SwitchedToBackupServer = 4,
        [EnumMember]
        FailoverOccurred = 5,
        [EnumMember]
        Overheating = 6,
        /// <summary>
        /// Begin and End codes come in pairs: 7/8 and 9/10.
        /// </summary>
        [EnumMember]
        BeginDryContact = 7,
        [EnumMember]
        EndDryContact = 8,
        [EnumMember]
        BeginUserAlarm = 9,
        [EnumMember]
        EndUserAlarm = 10,
        [EnumMember]
        RecorderStateNormal = 11,
        [EnumMember]
        StorageStatusNormal = 12,
        [EnumMember]
        ProtectionStatusNone = 13,
        [EnumMember]
        ProtectionStatusMonitor = 14,
        [EnumMember]
        MonitorStatusRunning = 15,
        [EnumMember]
        MonitorStatusNotRunning = 16,
        [EnumMember]
        MonitorStatusRunningHasError = 17,
    }
}
