/*
 * Checks the VideoEdge4 video server client component and its editor: the component's camera type,
 * executors and editor type, the state icon picked for state codes and server flags, and the
 * editor's connect, import and save flows. The editor tests go through EditorSession, which writes
 * an NVR file that the recorder classes read on each call, hosts the editor in a shown form, and
 * closes each modal dialog as it opens while recording its text. Controls are found by private
 * field name and driven with Text and PerformClick, so renaming a control field in the editor
 * breaks these tests. Results are read from the server's Container after the session is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalmeLio.Client.VideoEdge4.ClientComponent;
using CalmeLio.Client.VideoEdge4.ClientComponent.Properties;
using CalmeLio.Common.VideoEdge4.Common;
using CalmeLio.Common.VideoEdge4.Objects;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using Xunit;

namespace VideoEdge.Tests
{
    public class ClientComponentTests
    {
        private static VideoEdge4VideoServerClientComponent Component()
        {
            // The cast expects the component registered for VideoEdge4VideoServer to be the
            // VideoEdge4 component; any other registration fails here with InvalidCastException.
            return (VideoEdge4VideoServerClientComponent)ClientComponentsManager.GetComponent(typeof(VideoEdge4VideoServer), true);
        }

        private static VideoEdge4VideoServer NewServer()
        {
            return (VideoEdge4VideoServer)ClientServerConnection.Instance.CreateObject(typeof(VideoEdge4VideoServer));
        }

        [Fact]
        public void ComponentServesVideoEdge4CamerasWithoutViewExecutors()
        {
            VideoEdge4VideoServerClientComponent component = Component();
            Assert.Equal(typeof(VideoEdge4VideoCamera), component.CameraType);
            // The edit executor must be offered, while no executor whose name ends in ViewExecutor
            // or ViewCurrentTabExecutor may be.
            Assert.Contains("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor", component.Executors);
            Assert.DoesNotContain(component.Executors, e => e.EndsWith("ViewExecutor", StringComparison.Ordinal) || e.EndsWith("ViewCurrentTabExecutor", StringComparison.Ordinal));
            Assert.IsType<VideoEdge4VideoServerEditor>(component.EditUI);
        }

        /// <summary>
        /// Icons are compared by the color at pixel (8, 8) rather than by reference, so two Image
        /// objects with the same picture count as equal; states can only be told apart because the
        /// online, offline and default icons differ at that pixel, and each image must be a Bitmap
        /// of at least 9 by 9 pixels or the cast or GetPixel throws.
        /// </summary>
        private static System.Drawing.Color Color(System.Drawing.Image image)
        {
            return ((System.Drawing.Bitmap)image).GetPixel(8, 8);
        }

        [Fact]
        public void StateIconsFollowStateCodesAndServerMonitorState()
        {
            var online = Color(Resources.VideoServerOnline);
            var offline = Color(Resources.VideoServerOffline);
            var unknown = Color(Resources.VideoServerMapsDefault);
            VideoEdge4VideoServerClientComponent component = Component();
            Assert.Equal(online, Color(component.StateImage("Online")));
            // State codes are passed as their enum names: a running monitor with an error still
            // gets the online icon, while Rebooted gets the maps default icon.
            Assert.Equal(online, Color(component.StateImage(JournalLogDeviceStateCodes.MonitorStatusRunningHasError.ToString())));
            Assert.Equal(unknown, Color(component.StateImage(JournalLogDeviceStateCodes.Rebooted.ToString())));

            VideoEdge4VideoServer server = NewServer();
            // The overload taking -1 and false is expected to follow the server added to
            // DataObjects: a new server is offline, turns online once Online is set, and shows the
            // default icon once disabled even though Online is still true, so Enabled outranks
            // Online.
            component.DataObjects.Add(server);
            Assert.Equal(offline, Color(component.StateImage(-1, false)));
            server.Online = true;
            Assert.Equal(online, Color(component.StateImage(-1, false)));
            server.Enabled = false;
            Assert.Equal(unknown, Color(component.StateImage(-1, false)));
        }

        /// <summary>Shows the server's editor in a form, as the client does, with the NVR stand-in listing three cameras.</summary>
        private sealed class EditorSession : IDisposable
        {
            private readonly Form _host = new Form();
            /// <summary>
            /// A Windows Forms timer ticks on the UI thread, also while a modal dialog runs its own
            /// message loop, so each dialog the editor opens from a button click is closed within
            /// about 50 ms and PerformClick returns instead of blocking the test.
            /// </summary>
            private readonly Timer _closer = new Timer { Interval = 50 };
            /// <summary>
            /// Texts of the closed dialogs in the order they opened: the MessageString of a
            /// VideoServerMessageForm, otherwise the form's caption.
            /// </summary>
            public readonly List<string> Dialogs = new List<string>();
            public readonly VideoEdge4VideoServerEditor Editor;

            public EditorSession(VideoEdge4VideoServer server)
            {
                string nvrFile = Path.Combine(Path.GetTempPath(), "VideoEdgeNvrs.xml");
                File.WriteAllText(nvrFile, "<Nvrs><Nvr Address=\"127.0.0.1\" User=\"admin\" Password=\"secret\">"
                    + "<Camera Index=\"1\" Name=\"Entrance\" Ptz=\"true\" /><Camera Index=\"2\" Name=\"Lobby\" /><Camera Index=\"3\" Name=\"Yard\" /></Nvr></Nvrs>");
                Environment.SetEnvironmentVariable("VIDEOEDGE_NVR_FILE", nvrFile);
                // The variable is set before the editor is fetched, so whatever the editor asks of
                // the recorder from the start reads this file.
                Editor = (VideoEdge4VideoServerEditor)Component().EditUI;
                Editor.DataObject = server;
                _host.Controls.Add(Editor);
                _closer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        VideoServerMessageForm message = dialog as VideoServerMessageForm;
                        Dialogs.Add(message != null ? message.MessageString : dialog.Text);
                        dialog.Close();
                    }
                };
                _closer.Start();
                // The host form is shown and pending messages are pumped before the constructor
                // returns, so the editor's controls exist before a test reads its fields or clicks
                // its buttons.
                _host.Show();
                Application.DoEvents();
            }

            public T Get<T>(string field)
            {
                // Private fields of a base class are not returned when asking a derived type, so
                // each type from the editor's own up to object is searched with DeclaredOnly and
                // the first declaring type wins. A name no type declares gives
                // MissingFieldException, and a field not of type T gives InvalidCastException.
                for (Type type = Editor.GetType(); type != null; type = type.BaseType)
                {
                    FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                    if (info != null) return (T)info.GetValue(Editor);
                }

                throw new MissingFieldException(field);
            }

            public void ConnectAndImport(string address)
            {
                // The address and the credentials the NVR file expects are typed into the private
                // controls before connect, and connect must then enable the import button;
                // ImportFromAnUnknownRecorder passes this check too, so import is expected to be
                // enabled after connect even for an address the file does not list.
                Get<TextBox>("IPAddress").Text = address;
                Get<TextBox>("userNameTxtBox").Text = "admin";
                Get<TextBox>("passwordTxtBox").Text = "secret";
                Get<Button>("connectServerBtn").PerformClick();
                Assert.True(Get<Button>("importCameraBtn1").Enabled);
                Get<Button>("importCameraBtn1").PerformClick();
            }

            public void Dispose()
            {
                // The timer is stopped first so no tick runs while the host form, and the editor
                // inside it, are disposed.
                _closer.Stop();
                _host.Dispose();
            }
        }

        private static List<VideoEdge4VideoCamera> Cameras(VideoEdge4VideoServer server)
        {
            // Sorting by Number makes the asserts compare in a fixed order whatever order the
            // container holds the cameras in.
            return server.Container.OfType<VideoEdge4VideoCamera>().OrderBy(c => c.Number).ToList();
        }

        [Fact]
        public void ImportAddsTheRecorderCameras()
        {
            VideoEdge4VideoServer server = NewServer();
            using (var session = new EditorSession(server))
            {
                session.ConnectAndImport("127.0.0.1");
                // Import is expected to show exactly one dialog, the ImportCamera message, and no
                // other such as an error.
                Assert.Equal(new[] { Resources.ImportCamera }, session.Dialogs);
            }

            List<VideoEdge4VideoCamera> cameras = Cameras(server);
            // The file's Index becomes Number and its Name the camera name; camera 1 has
            // Ptz="true" and is expected as PTZ, while 2 and 3 have no Ptz attribute, read as
            // false, and are expected as Presets. Every camera takes the address typed into the
            // editor.
            Assert.Equal(new[] { 1, 2, 3 }, cameras.Select(c => c.Number));
            Assert.Equal(new[] { "Entrance", "Lobby", "Yard" }, cameras.Select(c => c.Name));
            Assert.Equal(new[] { VideoCameraType.PTZ, VideoCameraType.Presets, VideoCameraType.Presets }, cameras.Select(c => c.CameraType).ToArray());
            Assert.All(cameras, c => Assert.Equal("127.0.0.1", c.IPAddress));
        }

        [Fact]
        public void ImportMarksCamerasTheRecorderNoLongerListsForDeletion()
        {
            VideoEdge4VideoServer server = NewServer();
            // Address and credentials are saved on the server before the session opens, so the
            // test clicks connect without typing them and the editor is expected to take them from
            // the server.
            server.IPAddress = "127.0.0.1";
            server.UserID = "admin";
            server.DecodedPassword = "secret";
            // The NVR file lists camera 1 but not camera 7.
            foreach (int number in new[] { 1, 7 })
            {
                var camera = (VideoEdge4VideoCamera)ClientServerConnection.Instance.CreateObject(typeof(VideoEdge4VideoCamera));
                camera.Number = number;
                server.Container.Add(camera);
            }

            ClientServerConnection.Instance.PersistObject(server, null);
            using (var session = new EditorSession(server))
            {
                session.Get<Button>("connectServerBtn").PerformClick();
                // Import runs twice: the second run must not add cameras 1, 2 or 3 again, so four
                // cameras remain, and only camera 7, which the NVR does not list, is marked for
                // deletion rather than removed.
                session.Get<Button>("importCameraBtn1").PerformClick();
                session.Get<Button>("importCameraBtn1").PerformClick();
            }

            List<VideoEdge4VideoCamera> cameras = Cameras(server);
            Assert.Equal(new[] { 1, 2, 3, 7 }, cameras.Select(c => c.Number));
            Assert.Equal(new[] { false, false, false, true }, cameras.Select(c => c.MarkForDeletion));
        }

        [Fact]
        public void ImportFromAnUnknownRecorderShowsTheFailureAndChangesNothing()
        {
            VideoEdge4VideoServer server = NewServer();
            using (var session = new EditorSession(server))
            {
                session.ConnectAndImport("127.0.0.2");
                Assert.Equal(new[] { Resources.VideoEdge4 }, session.Dialogs);
            }

            Assert.Empty(server.Container);
        }

        [Fact]
        public void SavingAServerWithAnotherServersAddressIsRefused()
        {
            VideoEdge4VideoServer saved = NewServer();
            saved.IPAddress = "127.0.0.9";
            // The first server is persisted so the editor can find its address taken when it
            // checks the second.
            ClientServerConnection.Instance.PersistObject(saved, null);

            VideoEdge4VideoServer second = NewServer();
            using (var session = new EditorSession(second))
            {
                TextBox address = session.Get<TextBox>("IPAddress");
                address.Text = "127.0.0.9";
                // Saving is raised through the explicit IClientComponentControlEvents
                // implementation with the session as sender; a duplicate address must cancel the
                // save and set DuplicateIP as the error on the address box.
                var args = new SaveObjectEventArgs(SaveOption.Save);
                ((IClientComponentControlEvents)session.Editor).Saving(session, args);
                Assert.True(args.CancelArgs.Cancel);
                Assert.Equal(Resources.DuplicateIP, session.Get<ErrorProvider>("videoServerErrorProvider").GetError(address));

                // With a free address the save goes through and the typed text is expected on the
                // server object, so Saving writes the address back.
                address.Text = "127.0.0.10";
                args = new SaveObjectEventArgs(SaveOption.Save);
                ((IClientComponentControlEvents)session.Editor).Saving(session, args);
                Assert.False(args.CancelArgs.Cancel);
                Assert.Equal("127.0.0.10", second.IPAddress);
            }
        }
    }
}
