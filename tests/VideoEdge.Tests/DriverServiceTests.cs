/*
 * Checks the VideoEdge driver service: the server component's start and stop and its reaction to
 * losing and regaining the platform connection, the Helper calls that persist, update and delete
 * platform objects and read typed properties, the mock vault settings and the XML rows of a vault
 * item. The lifecycle tests capture Trace output with Traced and look for fixed messages, so those
 * message texts are part of what is tested. ServerComponentManager keeps its started state in
 * static members, so a test that starts it also stops it.
 */
using System;
using System.Diagnostics;
using System.IO;
using SELRABEX.HardwareInterface.VideoEdgeHardwareInterface;
using SELRABEX.HardwareInterface.VideoEdgeHardwareInterface.Test;
using SELRABEX.VideoEdge.DriverService;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using Xunit;

namespace VideoEdge.Tests
{
    public class DriverServiceTests
    {
        private static string Traced(Action action)
        {
            // Adds a listener over a StringWriter to the shared Trace.Listeners and removes it in
            // finally, so a throwing action leaves no listener behind; output traced from other
            // threads meanwhile is captured too, which the Contains checks tolerate.
            var writer = new StringWriter();
            var listener = new TextWriterTraceListener(writer);
            Trace.Listeners.Add(listener);
            try
            {
                action();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }

            return writer.ToString();
        }

        [Fact]
        public void StartConnectsTheServerComponentAndStopShutsItDown()
        {
            // Start must set IsCrossFireStarted and trace both the creation and the connection
            // message; stop must trace the shut down message and clear the flag.
            string started = Traced(ServerComponentManager.StartCrossFire);
            Assert.True(ServerComponentManager.IsCrossFireStarted);
            Assert.Contains("VideoEdge server component created.", started);
            Assert.Contains("Server component VideoEdge connected.", started);

            string stopped = Traced(ServerComponentManager.StopCrossFire);
            Assert.Contains("Server component VideoEdge shut down.", stopped);
            Assert.False(ServerComponentManager.IsCrossFireStarted);
        }

        [Fact]
        public void LostConnectionShutsTheComponentDownAndRestoredRecreatesIt()
        {
            // The component is started outside Traced and stopped in finally, so a failed
            // assertion does not leave it running for later tests.
            ServerComponentManager.StartCrossFire();
            try
            {
                // Losing the server connection is expected to shut the component down, and
                // reconnecting to create and connect it again with the same messages as a start.
                string lost = Traced(ClientServerConnection.Instance.LoseServerCommunication);
                Assert.Contains("Server component VideoEdge shut down.", lost);
                string restored = Traced(ClientServerConnection.Instance.ConnectToServer);
                Assert.Contains("VideoEdge server component created.", restored);
                Assert.Contains("Server component VideoEdge connected.", restored);
            }
            finally
            {
                ServerComponentManager.StopCrossFire();
            }
        }

        [Fact]
        public void HelperUpdatesPersistsAndDeletesPlatformObjects()
        {
            // Persisting is expected to make the object findable by its key as the same instance;
            // UpdateObject sets the properties named in one array to the values at the same
            // positions in the other.
            var server = (VideoServer)ClientServerConnection.Instance.CreateObject(typeof(VideoServer));
            Assert.False(Helper.PersistObject(server).HasFaults);
            Assert.Same(server, ClientServerConnection.Instance.FindObject(server.ObjectKey, false));

            Assert.False(Helper.UpdateObject(server.ObjectKey, new[] { "IPAddress" }, new object[] { "nvr.lan" }).HasFaults);
            Assert.Equal("nvr.lan", ((VideoServer)ClientServerConnection.Instance.FindObject(server.ObjectKey, false)).IPAddress);

            // After a delete the key finds nothing, and deleting or updating that key again is
            // expected to report faults rather than throw.
            Assert.False(Helper.DeleteObject(server.ObjectKey).HasFaults);
            Assert.Null(ClientServerConnection.Instance.FindObject(server.ObjectKey, false));
            Assert.True(Helper.DeleteObject(server.ObjectKey).HasFaults);
            Assert.True(Helper.UpdateObject(server.ObjectKey, new[] { "IPAddress" }, new object[] { "nvr.wan" }).HasFaults);
        }

        [Fact]
        public void DsoPropertyValueIsTypedOrTheDefault()
        {
            var server = new VideoServer();
            // The default decides the type asked for: 554 stored as an int comes back for an int
            // default, but for the string default "none" the default is returned, and AlarmPort,
            // never set, gives the default -1.
            server["LivePort"] = 554;
            Assert.Equal(554, Helper.GetDsoPropertyValue(server, "LivePort", -1));
            Assert.Equal("none", Helper.GetDsoPropertyValue(server, "LivePort", "none"));
            Assert.Equal(-1, Helper.GetDsoPropertyValue(server, "AlarmPort", -1));
        }

        [Fact]
        public void MockVaultSettingsComeFromTheFileBesideTheAssembly()
        {
            // The expected numbers are the values the mock vault settings must load in the test
            // run; From must be UTC, and To must lie 23 to 25 hours after it, about one day.
            Assert.True(MockVaultConfigData.Use);
            Assert.Equal(3, MockVaultConfigData.InstanceMax);
            Assert.Equal(4, MockVaultConfigData.MinVaults);
            Assert.Equal(7, MockVaultConfigData.MaxVaults);
            Assert.Equal(2, MockVaultConfigData.VaultsPerCamera);
            Assert.True(MockVaultConfigData.UsingVaultsPerCamera);
            Assert.Equal(10, MockVaultConfigData.MinDelaypMs);
            Assert.Equal(20, MockVaultConfigData.MaxDelaypMs);
            Assert.Equal(new TimeSpan(0, 5, 30), MockVaultConfigData.TriggerAdd);
            Assert.Equal(DateTimeKind.Utc, MockVaultConfigData.From.Kind);
            Assert.InRange(MockVaultConfigData.To - MockVaultConfigData.From, TimeSpan.FromHours(23), TimeSpan.FromHours(25));
        }

        [Fact]
        public void VaultItemGivesItsXmlRows()
        {
            // Start and End are written as whole seconds since 1970-01-01: 00:01:40 gives 100 and
            // 00:03:20 gives 200; the full row here adds VideoAvailable 1, and the partial row
            // keeps only the rule id.
            var item = new VaultItem { RuleId = 3, CameraId = 4, Start = new DateTime(1970, 1, 1, 0, 1, 40), End = new DateTime(1970, 1, 1, 0, 3, 20) };
            Assert.Equal("<row><ProtectRuleId>3</ProtectRuleId><ProtectMediaCameraId>4</ProtectMediaCameraId><ProtectMediaStartTime>100</ProtectMediaStartTime>"
                + "<ProtectMediaEndTime>200</ProtectMediaEndTime><VideoAvailable>1</VideoAvailable></row>", item.ParseFull());
            Assert.Equal("<row><ProtectRuleId>3</ProtectRuleId></row>", item.ParsePart());
        }
    }
}
