/*
 * xUnit tests for journal message formats, resource strings and the state rules of VideoEdge4
 * objects. The format test finds every subclass of the activity's FormatBaseType by reflection and
 * creates one of each. It then requires exactly one format per DeviceActivityMessageFormats id and
 * a non-empty resource string for every format key. The camera and server tests create objects
 * through ClientServerConnection.Instance and check how their monitor state follows property
 * changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;
using CalmeLio.Common.VideoEdge4.Common;
using CalmeLio.Common.VideoEdge4.Objects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using Xunit;

namespace VideoEdge.Tests
{
    public class JournalAndObjectTests
    {
        /// <summary>
        /// The base name is "&lt;assembly simple name&gt;.Properties.Resources", so lookups only
        /// find strings embedded under exactly that name in the given assembly.
        /// </summary>
        private static ResourceManager Resources(Assembly assembly)
        {
            return new ResourceManager(assembly.GetName().Name + ".Properties.Resources", assembly);
        }

        [Fact]
        public void EachDeviceActivityIdHasOneFormatWhoseKeyResolves()
        {
            Type baseType = new NVR4DeviceActivity().FormatBaseType;
            // Activator.CreateInstance needs a public parameterless constructor on each subclass
            // found, so a subclass without one makes this test throw.
            LogMessageFormat[] formats = baseType.Assembly.GetTypes().Where(t => t.IsSubclassOf(baseType))
                .Select(t => (LogMessageFormat)Activator.CreateInstance(t)).ToArray();
            foreach (int id in Enum.GetValues(typeof(DeviceActivityMessageFormats)))
            {
                // Assert.Single fails both when no format carries an enum id and when two formats
                // share one.
                Assert.Single(formats, f => f.MessageId == id);
            }

            ResourceManager resources = Resources(baseType.Assembly);
            // The two 5540 formats are checked alongside the scanned ones.
            foreach (LogMessageFormat format in formats.Concat(new LogMessageFormat[] { new SystemActivityFormat5540(), new SystemErrorFormat5540() }))
            {
                // The key is passed as the message so that a failure names the key that did not
                // resolve.
                Assert.False(string.IsNullOrEmpty(resources.GetString(format.FormatKey)), format.FormatKey);
            }

            var serializer = new DataContractSerializer(typeof(JournalLogDeviceStateCodes));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, JournalLogDeviceStateCodes.Unknown);
            // Rewinding is required, because after WriteObject the stream sits at its end and
            // ReadObject would find nothing to read.
            stream.Position = 0;
            Assert.Equal(JournalLogDeviceStateCodes.Unknown, serializer.ReadObject(stream));
        }

        [Fact]
        public void CameraIsInAlarmWithDryContactOrUserAlarm()
        {
            // MonitorState is assigned through the base VideoCamera type, while the asserts read
            // it through the VideoEdge4VideoCamera member.
            var camera = (VideoEdge4VideoCamera)ClientServerConnection.Instance.CreateObject(typeof(VideoEdge4VideoCamera));
            ((SoftwareHouse.CrossFire.Common.VideoObjects.VideoCamera)camera).MonitorState = VideoCameraMonitorState.Online;
            Assert.Equal(VideoCameraMonitorState.Online, camera.MonitorState);
            camera.DryContact = true;
            Assert.Equal(VideoCameraMonitorState.Alarm, camera.MonitorState);
            // The dry contact is cleared first so that the second Alarm check cannot rest on it.
            camera.DryContact = false;
            camera.UserAlarm = true;
            Assert.Equal(VideoCameraMonitorState.Alarm, camera.MonitorState);
        }

        [Fact]
        public void ServerMonitorStateFollowsEnabledOnlineAndPrimaryAlarm()
        {
            var server = (VideoEdge4VideoServer)ClientServerConnection.Instance.CreateObject(typeof(VideoEdge4VideoServer));
            server.Online = true;
            Assert.Equal(VideoEdge4VideoServerMonitorState.Online, server.VE4ServerMonitorState);
            server.Online = false;
            Assert.Equal(VideoEdge4VideoServerMonitorState.Offline, server.VE4ServerMonitorState);
            // With Online false, a primary video-server alarm is still expected to report Online.
            server.VideoServerAlarm = VideoServerAlarm.PrimaryVideoServerAlarm;
            Assert.Equal(VideoEdge4VideoServerMonitorState.Online, server.VE4ServerMonitorState);
            // Once the server is disabled, Unknown is expected, even with the alarm still set.
            server.Enabled = false;
            Assert.Equal(VideoEdge4VideoServerMonitorState.Unknown, server.VE4ServerMonitorState);
        }

        [Fact]
        public void NewServerGetsVideoEdgeDefaults()
        {
            var server = (VideoEdge4VideoServer)ClientServerConnection.Instance.CreateObject(typeof(VideoEdge4VideoServer));
            Assert.Equal(554, server.LivePort);
            Assert.Equal(80, server.RemotePort);
            Assert.Equal(VideoProtocolType.VideoEdge4, server.VideoProtocolEnum);
        }

        [Fact]
        public void ObjectDescriptionsAndToolTipsResolve()
        {
            Assembly objects = typeof(VideoEdge4VideoServer).Assembly;
            ResourceManager resources = Resources(objects);
            // Keys come from each type's ClassDescription attributes plus ToolTipText attributes
            // on public instance properties. DeclaredOnly keeps an inherited property from being
            // counted again under each subclass.
            var keys = objects.GetTypes().SelectMany(t => t.GetCustomAttributes<ClassDescriptionAttribute>().Select(a => a.ResourceKey)
                .Concat(t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .SelectMany(p => p.GetCustomAttributes<ToolTipTextAttribute>()).Select(a => a.ResourceKey))).ToList();
            // The count of 13 pins the number of attributed keys, so adding or removing one of
            // these attributes means changing this number.
            Assert.Equal(13, keys.Count);
            foreach (string key in keys)
            {
                Assert.False(string.IsNullOrEmpty(resources.GetString(key)), key);
            }
        }
    }
}
