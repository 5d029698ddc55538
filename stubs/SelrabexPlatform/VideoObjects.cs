// Stand-in for the platform's video objects on the SELRABEX side (namespace SELRABEX.Common.VideoObjects):
// the audio device base class and the media URI helper that parts 001 and 005 use. Written from their callers.
using System;
using System.Globalization;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SELRABEX.Common.VideoObjects
{
    /// <summary>A platform audio device on a recorder: its LAN and WAN addresses and ports.</summary>
    public class AudioDevice : DataServiceObject
    {
        public string FqdnName { get { return this["FqdnName"] as string; } set { this["FqdnName"] = value; } }

        public string WanFqdnName { get { return this["WanFqdnName"] as string; } set { this["WanFqdnName"] = value; } }

        public int LanStreamingPort { get { return Port("LanStreamingPort"); } set { this["LanStreamingPort"] = value; } }

        public int CommunicationPort { get { return Port("CommunicationPort"); } set { this["CommunicationPort"] = value; } }

        public int WanStreamingPort { get { return Port("WanStreamingPort"); } set { this["WanStreamingPort"] = value; } }

        public int WanCommunicationPort { get { return Port("WanCommunicationPort"); } set { this["WanCommunicationPort"] = value; } }

        public int WanSecureCommunicationPort { get { return Port("WanSecureCommunicationPort"); } set { this["WanSecureCommunicationPort"] = value; } }

        /// <summary>The platform asks a device for its audio media address through this call.</summary>
        public string GetAudioMediaUri(string userName, string password, int cameraIndex, bool wan, bool isSecureConnection)
        {
            return FormatAudioMediaUri(userName, password, cameraIndex, wan, isSecureConnection);
        }

        /// <summary>A device type that streams audio gives its address format here; a plain device has none.</summary>
        protected virtual string FormatAudioMediaUri(string userName, string password, int cameraIndex, bool wan, bool isSecureConnection)
        {
            return String.Empty;
        }

        /// <summary>A port that was never set is Int32.MinValue, the platform's "no port".</summary>
        private int Port(string propertyName)
        {
            object value = this[propertyName];
            return value == null ? Int32.MinValue : (int)value;
        }
    }

    /// <summary>Builds the parts of a media URI.</summary>
    public static class Helper
    {
        /// <summary>"host:port", or the host alone when the port is Int32.MinValue.</summary>
        public static string GetCombinedIPAddressAndPort(string address, int port)
        {
            return port == Int32.MinValue ? address : address + ":" + port.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>"user:password@address", or the address alone without a user name.</summary>
        public static string GetFqdnNamewithAuthDetail(string address, string userName, string password)
        {
            return String.IsNullOrEmpty(userName) ? address : userName + ":" + password + "@" + address;
        }

        /// <summary>Appends "name=value" after "?" or "&amp;"; Int32.MinValue appends nothing.</summary>
        public static void AddIntQueryParameter(ref string uri, string name, int value)
        {
            if (value != Int32.MinValue)
            {
                AddQueryParameter(ref uri, name, value.ToString(CultureInfo.InvariantCulture));
            }
        }

        public static void AddBoolQueryParameter(ref string uri, string name, bool value)
        {
            AddQueryParameter(ref uri, name, value ? "true" : "false");
        }

        private static void AddQueryParameter(ref string uri, string name, string value)
        {
            uri += (uri.Contains("?") ? "&" : "?") + name + "=" + value;
        }
    }
}
