/*
 * Defines the journal message formats for device activity reported by the VideoEdge4 integration.
 * These are two data-contract enumerations, one of tag names and one of message IDs, an empty
 * NVR4DeviceActivityFormat base class, and one subclass per message. NVR4DeviceActivity in the
 * same namespace returns that base class as its FormatBaseType, which ties every subclass here to
 * that log type. Every subclass overrides the same four LogMessageFormat properties: MessageId
 * casts its DeviceActivityMessageFormats member to int, FormatKey returns a fixed key,
 * DefaultFormatString returns English text with one {0} placeholder, and MessageItemTags returns a
 * PrimaryObjectName tag followed by a DeviceStateCode tag. The message IDs start at 1 and rise by
 * one in declaration order, so inserting or reordering an enum member changes the number of every
 * later message. Because the enum members carry EnumMember attributes, their names are part of the
 * serialized data contract.
 */
using System.Linq;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.Shared;
using CalmeLio.Common.VideoEdge4.Common.Properties;

namespace CalmeLio.Common.VideoEdge4.Common
{
    /// <summary>
    /// This enumeration is used for all journal tags from this integration that are
    /// used in any journal events that might be sent to the journal by the driver or any other
    /// components in the integration process.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
    public enum DeviceActivityJournalTags
    {
        /// <summary>
        /// The state code.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        DeviceStateCode,

        /// <summary>
        /// The activity code.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        ActivityCode,

        /// <summary>
        /// The action code.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        ActionCode,
    }

    /// <summary>
    /// This enumeration is used for all journal events that are prepared for the Journal to
    /// except to find in the journal message format template file.  All message formats
    /// that will be sent to the journal from this integration must have a message ID value that
    /// uses this enumeration.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "CalmeLio.Common.VideoEdge4.Common")]
    public enum DeviceActivityMessageFormats
    {
        /// <summary>
        /// Hard drive failure was detected on a server.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        HardDriveFailure = 1,

        /// <summary>
        /// Video server rebooted.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        Rebooted,

        /// <summary>
        /// Video server is degrading for RAID.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        RAIDDegraiding,

        /// <summary>
        /// Switched to backup server.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        SwitchedToBackupServer,

        /// <summary>
        /// Server failover occurred.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        FailoverOccurred,

        /// <summary>
        /// Server overheating.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        Overheating,

        /// <summary>
        /// Camera reports a dry contact event.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        BeginDryContact,

        /// <summary>
        /// Camera dry contact event stopped.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        EndDryContact,

        /// <summary>
        /// Camera reports a user alarm event.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        BeginUserAlarm,

        /// <summary>
        /// Camera user alarm event stopped.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        EndUserAlarm,

        /// <summary>
        /// Recorder State Normal.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        RecorderStateNormal,

        /// <summary>
        /// Storage Status Normal.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        StorageStatusNormal,

        /// <summary>
        /// Protection Status None.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        ProtectionStatusNone,

        /// <summary>
        /// Protection Status Monitor.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute]
        ProtectionStatusMonitor,
}

    /// <summary>
    /// Message format base class.
    /// </summary>
    public class NVR4DeviceActivityFormat : LogMessageFormat
    {
    }

    /// <summary>
    /// VE4 journal message, hard drive failure on a server.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatHardDriveFailure : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            // MessageId links this class to its DeviceActivityMessageFormats member, which the
            // enumeration's own summary requires of every message format sent from this
            // integration.
            get
            {
                // HardDriveFailure is the only member with an explicit initializer (= 1), so this
                // returns 1. Dropping that initializer would make it 0 and shift every later ID
                // down by one.
                return (int)DeviceActivityMessageFormats.HardDriveFailure;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key is a separate value from MessageId and from the default text. It is
                // built from the prefix VE4DeviceActivityFormatString_ plus the enum member name,
                // but only by hand, so renaming the enum member leaves this string unchanged.
                return "VE4DeviceActivityFormatString_HardDriveFailure";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // The template has a single positional placeholder, {0}. The quotes around it are
                // literal text, and nothing in this class supplies the value that replaces it.
                return "Server hard driver failure on Server '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A new list, and from it a new array, is built on every read of this property, so
                // a caller that edits the returned array does not change what later reads return.
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                // The primary object tag is named by a literal string and marked Translate, while
                // the state code tag that follows is marked Plain, so the two tags carry different
                // options.
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                // DeviceStateCode.ToString() yields the member name "DeviceStateCode", not its
                // numeric value 0. The tag name is therefore text that follows any renaming of the
                // enum member.
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                // The array keeps insertion order: index 0 is PrimaryObjectName and index 1 is
                // DeviceStateCode.
                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, server reboot.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatRebooted : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // Rebooted is declared right after HardDriveFailure = 1 and has no initializer of
                // its own, so it takes the next value and this returns 2.
                return (int)DeviceActivityMessageFormats.Rebooted;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key follows the same prefix-plus-member-name pattern, here ending in
                // Rebooted.
                return "VE4DeviceActivityFormatString_Rebooted";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Server-level wording, with the quoted placeholder at the end of the sentence, as
                // in the other server messages up to Overheating.
                return "Server reboot on Server '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The tag list is identical to the hard drive failure format, same names, options
                // and order, so both messages expose the same tag layout.
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, server RAID degrading.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatRAIDDegraiding : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // RAIDDegraiding is the third member, so the cast gives 3.
                return (int)DeviceActivityMessageFormats.RAIDDegraiding;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key keeps the spelling Degraiding from the enum member and class name, so
                // any other text that refers to this key must use that same spelling to match it.
                return "VE4DeviceActivityFormatString_RAIDDegraiding";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Default text for the RAID message; the name in {0} is the only variable part.
                return "Server RAID is degrading on Server '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                // As in the other formats, the second tag name comes from the enumeration through
                // ToString() rather than from a literal, so it stays in step with the member name.
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, server switched to backup server.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatSwitchedToBackupServer : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // SwitchedToBackupServer is the fourth member, so this returns 4.
                return (int)DeviceActivityMessageFormats.SwitchedToBackupServer;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // Key for the backup-server message, built on the same prefix with the member name
                // SwitchedToBackupServer.
                return "VE4DeviceActivityFormatString_SwitchedToBackupServer";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Only {0} appears in this text, while MessageItemTags below lists two tags.
                return "Server switched backup server on Server '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // The list is rebuilt on each get, as in every format in this file.
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, server failover occurred.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatFailoverOccurred : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // FailoverOccurred is the fifth member, so the cast gives 5.
                return (int)DeviceActivityMessageFormats.FailoverOccurred;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key suffix matches the member name FailoverOccurred exactly.
                return "VE4DeviceActivityFormatString_FailoverOccurred";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Server-level text; the placeholder takes the same quoted position as in the
                // reboot and RAID messages.
                return "Server failover occurred on Server '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // Same two tags: PrimaryObjectName with Translate, then DeviceStateCode with
                // Plain.
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, server overheating.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatOverheating : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // Overheating is the sixth member, so this returns 6. It is the last of the
                // server-level messages before the camera alarms begin.
                return (int)DeviceActivityMessageFormats.Overheating;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key ends in the member name Overheating.
                return "VE4DeviceActivityFormatString_Overheating";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // The last default text in the file that uses the "on Server '{0}'" ending.
                return "Server overheating on Server '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, camera reports a dry contact alarm.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatBeginDryContact : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // BeginDryContact is the seventh member, so this returns 7. It is the first of
                // four camera messages that come in begin and end pairs.
                return (int)DeviceActivityMessageFormats.BeginDryContact;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // Begin and End keys differ only in their prefix word, so the two halves of a pair
                // stay distinct entries.
                return "VE4DeviceActivityFormatString_BeginDryContact";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Camera-level wording: the text starts with "NetVideo Activity:" and names a
                // video camera rather than a server. All four dry contact and user alarm formats
                // share this layout.
                return "NetVideo Activity: camera dry contact alarm started on VideoEdge4.0 Video Camera '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                // Camera messages carry the same DeviceStateCode tag as the server messages; the
                // tag list does not change with the kind of device.
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, camera reports a stop dry contact alarm.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatEndDryContact : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // EndDryContact is the eighth member, so this returns 8. A start and its end are
                // separate messages with adjacent IDs, 7 and 8.
                return (int)DeviceActivityMessageFormats.EndDryContact;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // Pairs with the BeginDryContact key, differing only in End versus Begin.
                return "VE4DeviceActivityFormatString_EndDryContact";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Differs from the begin text only in "ended" versus "started".
                return "NetVideo Activity: camera dry contact alarm ended on VideoEdge4.0 Video Camera '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, camera reports a user alarm.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatBeginUserAlarm : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // BeginUserAlarm is the ninth member, so this returns 9.
                return (int)DeviceActivityMessageFormats.BeginUserAlarm;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key suffix matches the member name BeginUserAlarm.
                return "VE4DeviceActivityFormatString_BeginUserAlarm";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Same sentence as the dry contact start, with "user alarm" in place of "dry
                // contact alarm".
                return "NetVideo Activity: camera user alarm started on VideoEdge4.0 Video Camera '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, camera reports user alarm stopped.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatEndUserAlarm : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // EndUserAlarm is the tenth member, so this returns 10, closing the user alarm
                // pair opened by ID 9.
                return (int)DeviceActivityMessageFormats.EndUserAlarm;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                return "VE4DeviceActivityFormatString_EndUserAlarm";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Ending counterpart of the user alarm start text.
                return "NetVideo Activity: camera user alarm ended on VideoEdge4.0 Video Camera '{0}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, Recorder State Normal.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatRecorderStateNormal : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // RecorderStateNormal is the eleventh member, so this returns 11. It is the first
                // of four status messages.
                return (int)DeviceActivityMessageFormats.RecorderStateNormal;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key suffix matches the member name RecorderStateNormal.
                return "VE4DeviceActivityFormatString_RecorderStateNormal";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // In this text the placeholder sits mid-sentence, right after "Server", instead of
                // ending the sentence as in the server failure messages.
                return "VideoEdge4 Server '{0}' recorder state normal.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, Storage Status Normal.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatStorageStatusNormal : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // StorageStatusNormal is the twelfth member, so this returns 12.
                return (int)DeviceActivityMessageFormats.StorageStatusNormal;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key uses the member name StorageStatusNormal, while the default text below
                // uses its own wording.
                return "VE4DeviceActivityFormatString_StorageStatusNormal";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Same mid-sentence placeholder layout as the recorder state text.
                return "VideoEdge4 Server '{0}' storage state normal.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, Protection State None.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatProtectionStatusNone : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // ProtectionStatusNone is the thirteenth member, so this returns 13.
                return (int)DeviceActivityMessageFormats.ProtectionStatusNone;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key suffix matches the member name ProtectionStatusNone.
                return "VE4DeviceActivityFormatString_ProtectionStatusNone";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Default text for the ProtectionStatusNone message, with the server name in {0}.
                return "VideoEdge4 Server '{0}' protection state normal.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// VE4 journal message, Protection State Monitor.
    /// </summary>
    /// <seealso cref="DeviceActivityMessageFormats"/>
    public class VE4DeviceActivityFormatProtectionStatusMonitor : NVR4DeviceActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // ProtectionStatusMonitor is the last member, so this returns 14, the highest ID
                // in the enumeration. A new member added after it would get 15.
                return (int)DeviceActivityMessageFormats.ProtectionStatusMonitor;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                // The key suffix matches the member name ProtectionStatusMonitor.
                return "VE4DeviceActivityFormatString_ProtectionStatusMonitor";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Default text for the ProtectionStatusMonitor message, with the server name in
                // {0}.
                return "VideoEdge4 Server '{0}' protection status monitor.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new System.Collections.Generic.List<FormatTagData>();
                journaltags.Add(new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.Translate));
                // The status messages carry the same two tags as the alarm and failure messages.
                journaltags.Add(new FormatTagData(DeviceActivityJournalTags.DeviceStateCode.ToString(), LogFormatTranslationOptions.Plain));

                return journaltags.ToArray();
            }
        }
    }
}
