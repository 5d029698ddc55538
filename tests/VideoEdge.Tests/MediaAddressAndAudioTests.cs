/*
 * Tests for how VideoEdge media addresses are built and how VideoEdgeAudioDevice gives URIs,
 * defaults and property-fill requests. Test parallelization is turned off for the whole assembly.
 * The tests here share ClientServerConnection.Instance, and the fill test counts entries in its
 * ServiceRequests list, which concurrent tests could add to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRABEX.Common.VideoEdgeDefinitions;
using SELRABEX.Common.VideoEdgeObjects;
using SELRABEX.Common.VideoObjects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoEdge.Tests
{
    public class MediaAddressAndAudioTests
    {
        [Fact]
        public void NvrMediaAddressCarriesCredentialsPortAndQueryParameters()
        {
            // A first argument of true selects the "nvr" scheme with the LAN host and ports. The
            // final true gives Warped=true.
            Assert.Equal("nvr://admin:pw@nvr.lan:554/media/3/video/0?commport=80&Warped=true",
                VideoEdgeValues.GetNvrMediaAddress(true, "admin", "pw", "nvr.lan", 3, "video", 554, 80, Int32.MinValue, true));
            // With false the scheme becomes "wnvr" and commport takes the 8080 argument, not 443.
            Assert.Equal("wnvr://admin:pw@nvr.wan:8554/media/3/video/0?commport=8080&Warped=false",
                VideoEdgeValues.GetNvrMediaAddress(false, "admin", "pw", "nvr.wan", 3, "video", 8554, 8080, 443, false));
            // The extra trailing true makes commport use 443 in place of 8080.
            Assert.Equal("wnvr://admin:pw@nvr.wan:8554/media/3/video/0?commport=443&Warped=false",
                VideoEdgeValues.GetNvrMediaAddress(false, "admin", "pw", "nvr.wan", 3, "video", 8554, 8080, 443, false, true));
        }

        [Fact]
        public void NvrMediaAddressIsEmptyWithoutHostMediaTypeOrCamera()
        {
            // An empty host, an empty media type or a camera number of -1 each yields an empty
            // string rather than a partial URI.
            Assert.Equal(string.Empty, VideoEdgeValues.GetNvrMediaAddress(true, "admin", "pw", "", 3, "video", 554, 80, 0, false));
            Assert.Equal(string.Empty, VideoEdgeValues.GetNvrMediaAddress(true, "admin", "pw", "nvr.lan", 3, "", 554, 80, 0, false));
            Assert.Equal(string.Empty, VideoEdgeValues.GetNvrMediaAddress(true, "admin", "pw", "nvr.lan", -1, "video", 554, 80, 0, false));
        }

        private static VideoEdgeAudioDevice NewAudioDevice()
        {
            return (VideoEdgeAudioDevice)ClientServerConnection.Instance.CreateObject(typeof(VideoEdgeAudioDevice));
        }

        [Fact]
        public void AudioDeviceGivesItsLanAndWanAudioAddress()
        {
            VideoEdgeAudioDevice device = NewAudioDevice();
            // With no host set yet, the device gives an empty URI.
            Assert.Equal(string.Empty, device.GetAudioMediaUri("admin", "pw", 2, false, false));

            device.FqdnName = "nvr.lan";
            device.LanStreamingPort = 554;
            device.CommunicationPort = 80;
            device.WanFqdnName = "nvr.wan";
            device.WanStreamingPort = 8554;
            device.WanCommunicationPort = 8080;
            Assert.Equal("nvr://admin:pw@nvr.lan:554/media/2/audio/0?commport=80&Warped=false", device.GetAudioMediaUri("admin", "pw", 2, false, false));
            // The fourth argument true switches to the WAN host, WAN ports and the "wnvr" scheme.
            Assert.Equal("wnvr://admin:pw@nvr.wan:8554/media/2/audio/0?commport=8080&Warped=false", device.GetAudioMediaUri("admin", "pw", 2, true, false));
        }

        [Fact]
        public void AudioDeviceRecorderApiVersionDefaultsUntilSet()
        {
            VideoEdgeAudioDevice device = NewAudioDevice();
            // "0.1" is what the property returns before anything is assigned.
            Assert.Equal("0.1", device.RecorderApiVersion);
            device.RecorderApiVersion = "2.3";
            Assert.Equal("2.3", device.RecorderApiVersion);
        }

        [Fact]
        public void AudioDeviceFillsOfProxyPropertiesGoToTheVideoEdgeService()
        {
            ClientServerConnection connection = ClientServerConnection.Instance;
            var objects = new List<CoreDSO> { NewAudioDevice() };
            // Runs once with a named property and once with an empty list, and both must be routed
            // to FillAudioDevice.
            foreach (var requested in new[] { new List<string> { "Name" }, new List<string>() })
            {
                int before = connection.ServiceRequests.Count;
                Assert.False(connection.FillObjectProperties(typeof(VideoEdgeAudioDevice), objects, requested, true).HasFaults);
                // Single over the requests added since before demands exactly one new service
                // request per fill call.
                ServiceRequestRecord request = connection.ServiceRequests.Single(r => connection.ServiceRequests.IndexOf(r) >= before);
                Assert.Equal(typeof(IProxyVideoEdge).FullName, request.Service);
                Assert.Equal("FillAudioDevice", request.Method);
                Assert.Same(objects, request.Arguments[0]);
                // The second argument is the boolean passed to FillObjectProperties, here true.
                Assert.Equal(true, request.Arguments[1]);
            }

            int count = connection.ServiceRequests.Count;
            // With the final argument false, no service request may be recorded.
            Assert.False(connection.FillObjectProperties(typeof(VideoEdgeAudioDevice), objects, new List<string> { "Description" }, false).HasFaults);
            Assert.Equal(count, connection.ServiceRequests.Count);
        }
    }
}
