/*
 * Describes a video edge audio device that loads its data through a remote proxy service and
 * builds audio media URIs. FillAudioDevice forwards the objects to the IProxyVideoEdge service
 * only when a proxied property is requested or no property is named. FormatAudioMediaUri picks the
 * WAN or LAN host and ports, and returns an empty string when that host is missing.
 * RecorderApiVersion lives in the object's indexed property store and falls back to "0.1" when
 * unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using System.Runtime.Serialization;
using SELRABEX.Common.VideoEdgeDefinitions;
using SELRABEX.Common.VideoEdgeObjects;

namespace SELRABEX.Common.VideoObjects
{
    [DeviceProxyAttribute("AD.Common.VideoEdgeObjects.IProxyVideoEdge")]
    [RemoteServiceRequestProxyObject("FillAudioDevice")]
    public class VideoEdgeAudioDevice : AudioDevice
    {
        private static List<string> _proxyProperties = new List<string>
            {
                "Name",
            };

        private static ServerResult FillAudioDevice(List<CoreDSO> objects, List<string> requestedProperties, bool forceRefresh)
        {
            // An empty request list goes to the service just like a request for Name; a list
            // naming only other properties, such as ["Description"], skips the call.
            if (requestedProperties.Count == 0 || requestedProperties.Where(c => _proxyProperties.Contains(c)).Count() > 0)
            {
                return ClientServerConnection.Instance.ServiceRequest(typeof(IProxyVideoEdge).FullName,
                                                                       "FillAudioDevice",
                                                                       new object[] { objects, forceRefresh });
            }

            // No proxied property was asked for, so an empty result is returned without contacting
            // the server.
            return new ServerResult();
        }

        protected override string FormatAudioMediaUri(string userName, string password, int cameraIndex, bool wan, bool isSecureConnection)
        {
            string serverAddress = wan ? this.WanFqdnName : this.FqdnName;
            // Only the host for the chosen network is checked; for example, wan true with an empty
            // WanFqdnName returns String.Empty even when FqdnName is set.
            if (String.IsNullOrEmpty(serverAddress)) return String.Empty;

            if (wan)
            {
                return VideoEdgeValues.GetNvrMediaAddress(
                    false,
                    userName,
                    password,
                    this.WanFqdnName,
                    cameraIndex,
                    "audio",
                    this.WanStreamingPort,
                    this.WanCommunicationPort,
                    this.WanSecureCommunicationPort, false, isSecureConnection);
            }

            // The LAN path passes Int32.MinValue in the slot where the WAN path passes
            // WanSecureCommunicationPort.
            return VideoEdgeValues.GetNvrMediaAddress(
                true,
                userName,
                password,
                this.FqdnName,
                cameraIndex,
                "audio",
                this.LanStreamingPort,
                this.CommunicationPort,
                Int32.MinValue, false, isSecureConnection);
        }

        [DataMember]
        [PropertyCacheEnabled]
        public virtual string RecorderApiVersion
        {
            get
            {
                string value = this["RecorderApiVersion"] as string;
                // A null value, a non-string value and an empty string all read back as "0.1", and
                // the stored value is left unchanged.
                if (String.IsNullOrEmpty(value))
                {
                    return "0.1";
                }

                return value;
            }

            set
            {
                this["RecorderApiVersion"] = value;
            }
        }
    }
}
