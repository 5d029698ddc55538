/*
 * Builds an NVR media stream address: a LAN or WAN scheme prefix, a host segment that Helper
 * builds from the FQDN, live port and credentials, then camera number and media type, followed by
 * query parameters appended in place. The class also holds shared NVR defaults and an enum of
 * audio association change kinds.
 */
using System.Globalization;
using SELRABEX.Common.VideoObjects;

namespace SELRABEX.Common.VideoEdgeDefinitions
{
    public static class VideoEdgeValues
    {

        public const string NvrAddressFormat = "{0}://{1}/media/{2}/{3}/0";
        public const string LanNvrPrefix = "nvr";
        public const string WanNvrPrefix = "wnvr";
        public const string NvrUrlFormat = "{0}://{1}/cgi/recorder/";
        public const string DefaultVideoEdgeApiVersion = "0.1";
        public const string DefaultVideoEdgeTimeZoneLocation = "Casablanca";
        public const int NvrDefaultCommunicationPort = 80;
        public const int NvrDefaultStreamingPort = 554;

        public enum AudioAssociationChange
        {
            None,
            Added,
            Updated,
            Deleted
        }

        public static string GetNvrMediaAddress(bool isLan, string userName, string password, string fqdnName,
            int camera, string mediaType, int livePort, int communicationPort, int secureCommunicationPort, bool fisheyeLens,bool isSecureConnection = false)
        {
            string nvrMediaAddress = string.Empty;

            // A missing host or media type, or a negative camera, yields an empty string instead
            // of a partial address; camera 0 is accepted.
            if (string.IsNullOrEmpty(fqdnName) || string.IsNullOrEmpty(mediaType) || camera < 0)
            {
                return nvrMediaAddress;
            }

            nvrMediaAddress = string.Format(CultureInfo.InvariantCulture, NvrAddressFormat,
                isLan ? LanNvrPrefix : WanNvrPrefix,
                Helper.GetFqdnNamewithAuthDetail(Helper.GetCombinedIPAddressAndPort(fqdnName, livePort), userName, password),
                camera, mediaType);
            
            // isSecureConnection only chooses which port becomes the commport value; the address
            // is extended through ref.
            Helper.AddIntQueryParameter(ref nvrMediaAddress, "commport", isSecureConnection ? secureCommunicationPort : communicationPort);
            Helper.AddBoolQueryParameter(ref nvrMediaAddress, "Warped", fisheyeLens);

            return nvrMediaAddress;
        }
    }
}
