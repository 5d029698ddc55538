/*
 * Defines two journal formats for the integration driver itself, one for activity and one for
 * errors. They derive from SystemActivityFormat and SystemErrorFormat and override the same four
 * properties as the device formats. Their IDs come from the shared SystemActivityMessageFormats
 * and SystemErrorMessageFormats enumerations, and their tag names come from TagNames. In each, the
 * number of placeholders in the default text equals the number of tags returned: two for activity
 * and three for errors.
 */
namespace CalmeLio.Common.VideoEdge4.Common
{
    using System.Collections.Generic;
    using CalmeLio.Common.VideoEdge4.Common.Properties;
    using SoftwareHouse.CrossFire.Common.DataServiceLayer;
    using SoftwareHouse.CrossFire.Common.Shared;

    /// <summary>
    /// Class for system log message, VideoEdge4 integration software startup.
    /// </summary>
    public class SystemActivityFormat5540 : SystemActivityFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // The ID is the shared DriverActivity member, not a member of this integration's
                // own device enumeration.
                return (int)SystemActivityMessageFormats.DriverActivity;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                return "SystemActivityFormatString_5540";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Two placeholders, {0} and {1}, against the two tags listed below.
                return "System Activity: VideoEdge4.0 Integration driver {0} on computer '{1}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new List<FormatTagData>();
                // ActivityCode is marked Plain here but TranslateResource in the error format, so
                // the same tag name gets a different option in each message.
                journaltags.Add(new FormatTagData(TagNames.ActivityCode, LogFormatTranslationOptions.Plain));
                journaltags.Add(new FormatTagData(TagNames.Node, LogFormatTranslationOptions.Translate));

                return journaltags.ToArray();
            }
        }
    }

    /// <summary>
    /// Class for system log message, VideoEdge4 integration software faults.
    /// </summary>
    public class SystemErrorFormat5540 : SystemErrorFormat
    {
        /// <inheritdoc />
        public override int MessageId
        {
            get
            {
                // The ID is the shared DriverError member.
                return (int)SystemErrorMessageFormats.DriverError;
            }
        }

        /// <inheritdoc />
        public override string FormatKey
        {
            get
            {
                return "SystemErrorFormatString_5540";
            }
        }

        /// <inheritdoc />
        public override string DefaultFormatString
        {
            get
            {
                // Three placeholders, {0} to {2}, against the three tags returned below.
                return "VideoEdge4.0 Integration driver {0} error: {1} on computer '{2}'.";
            }
        }

        /// <inheritdoc />
        public override FormatTagData[] MessageItemTags
        {
            get
            {
                var journaltags = new List<FormatTagData>();
                // TranslateResource is used only here in this document; every other tag is Plain
                // or Translate.
                journaltags.Add(new FormatTagData(TagNames.ActivityCode, LogFormatTranslationOptions.TranslateResource));
                journaltags.Add(new FormatTagData(TagNames.ErrorMessage, LogFormatTranslationOptions.Translate));
                journaltags.Add(new FormatTagData(TagNames.Node, LogFormatTranslationOptions.Translate));

                return journaltags.ToArray();
            }
        }
    }
}
