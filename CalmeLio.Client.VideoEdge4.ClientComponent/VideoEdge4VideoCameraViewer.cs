/*
 * Shows live and recorded video for either one camera or a tour of cameras inside a WinForms
 * control. Live panes use a WPF media renderer, and downloaded clips use a separate playback
 * control. liveControl reads the tour's camera XML into parallel camera and server lists, picks a
 * pane layout from the camera count, starts one stream per pane and fills the pane-to-URI and
 * pane-to-camera maps. Connect then sets up a single camera, its recorder object and its PTZ
 * presets, and does nothing until OnLoad has set _isLoaded. Clicking panes builds a selection that
 * retrieval, export, playback and alarm actions read. Those actions start downloads on the
 * recorder, whose completion, progress and error events drive playback, the progress strip and the
 * toolbar through Invoke on the control's thread; teardown releases the recorder, streams and data
 * objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Threading;
using System.Xml;
using AmericanDynamics.Sdk;
using AmericanDynamics.Sdk.ControlsLib.Common;
using AmericanDynamics.Sdk.ControlsLib.UserControls;
using AmericanDynamics.Sdk.Recorders;
using CalmeLio.Common.VideoEdge4.Common;
using CalmeLio.Common.VideoEdge4.Objects;
using CalmeLio.Client.VideoEdge4.ClientComponent.Properties;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using Point = System.Windows.Point;
using MediaPaneState = AmericanDynamics.Sdk.ControlsLib.Common.MediaPaneState;
using MouseButtonEventArgs = System.Windows.Input.MouseButtonEventArgs;

namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    public partial class VideoEdge4VideoCameraViewer : VideoCameraViewControl, IClientComponentControlBuilder
    {
        /// <summary>
        /// Connection fields shared by the URI builder and both recorder factories. liveControl,
        /// PlayVideo, OnCameraChanged and Connect overwrite them from a server just before each
        /// use, so they hold whichever server was set last.
        /// </summary>
        private string videoServerAddress = string.Empty;
        private string userName = string.Empty;
        private string password = string.Empty;
        /// <summary>
        /// mediaPort goes into live stream URIs; commsPort goes into the address given to the
        /// clip-retrieval recorder.
        /// </summary>
        private int mediaPort;
        private int commsPort;
        /// <summary>
        /// Port used for the retrieval address while commsPort is 0, so a host "nvr1" becomes
        /// "nvr1:80".
        /// </summary>
        private readonly int _defaultCommsPort = 80;

        /// <summary>
        /// Tour whose CameraInfo drives the multi-pane layout; when it is null the viewer works
        /// with the single camera in DataObject.
        /// </summary>
        ITourView _tourView;
        Guid sourceId = Guid.Empty;
        /// <summary>
        /// Recorder COM object used for retrieval, cancelling and alarms; every re-creation
        /// releases the previous instance first.
        /// </summary>
        RecorderClass _recorder;
        /// <summary>
        /// Parallel lists: entry i of _cameras belongs to entry i of _servers, and a null pair
        /// keeps an empty slot so later cameras stay in their grid positions.
        /// </summary>
        IList<IVideoCamera> _cameras = new List<IVideoCamera>();
        IList<IVideoServer> _servers = new List<IVideoServer>();
        /// <summary>
        /// Live renderer, created once and reused; re-initialisation only removes its panes.
        /// </summary>
        MediaRenderer mediaRenderControl;
        /// <summary>
        /// Playback control for downloaded clips; it replaces the renderer as elementHost1's child
        /// while recorded video is shown.
        /// </summary>
        MediaPlayback mediaPlayback;

        /// <summary>
        /// Camera number of the DataObject camera, set in Connect; it is the default stream for
        /// live view, playback and export when no pane is selected.
        /// </summary>
        private int cameraIndex;//for live video
        /// <summary>
        /// Id returned by RetrieveClips for the running download; used to cancel it and set to null
        /// when the download completes.
        /// </summary>
        private string _currentSearchID;
        /// <summary>
        /// Path of the last downloaded clip; OnPlay plays it, export copies it, and teardown
        /// deletes it when journal video was shown.
        /// </summary>
        private string _filename;
        private int _streamId;
        /// <summary>
        /// True while an export to a chosen file runs, so the completion handler shows a message
        /// instead of starting playback.
        /// </summary>
        private bool isExport = false;
        /// <summary>
        /// Set by OnPlay and cleared when returning to live; while set, export reuses the retrieval
        /// range or the downloaded file.
        /// </summary>
        private bool isPlayback = false;

        /// <summary>
        /// Bit mask of usable tour cameras built in liveControl, where camera number n contributes
        /// 2 to the power n.
        /// </summary>
        int _cameraMask = 0;
        bool _multipleServers;
        bool _showOverlay = false;
        /// <summary>
        /// Pane count of the live layout (1, 4, 6, 9, 10 or 16); it also bounds the panes that
        /// StopVideo and StopAllLiveStream stop.
        /// </summary>
        int mode = 1;
        /// <summary>
        /// Pane count of the playback layout (1, 4, 9 or 16), chosen from the number of distinct
        /// selected cameras.
        /// </summary>
        int playbackMode = 1;

        /// <summary>
        /// Pane id to camera number; turns a pane selection into camera indices for retrieval,
        /// export and playback.
        /// </summary>
        private Dictionary<int, int> _paneIdCameraIndexPair;
        /// <summary>
        /// Pane id to live URI for every tour pane; the URI identifies the camera, so a click can
        /// select all panes that show it.
        /// </summary>
        private Dictionary<int, string> _allPaneIdUriPair;
        /// <summary>
        /// Panes toggled by clicking; read by retrieval, export, playback and alarms, and cleared
        /// when a stream ends, after playback starts or when live view returns.
        /// </summary>
        private Dictionary<int, string> _selectedPaneIdUriPair;
        /// <summary>
        /// Serialise the camera-deleted and camera-changed callbacks; teardown closes them and sets
        /// them to null, which both handlers check before waiting or releasing.
        /// </summary>
        Mutex _deletedMutex = new Mutex();
        Mutex _changedMutex = new Mutex();
        /// <summary>
        /// Set when a tour names a camera that is not of this viewer's camera type; the viewer then
        /// shows just its own DataObject camera in a one-pane layout.
        /// </summary>
        bool isMixMode;
        /// <summary>
        /// Copied from the parent view's EditMode in OnLoad; in edit mode the overlay flags become
        /// None.
        /// </summary>
        private bool _isEditMode;
        /// <summary>
        /// Set at the end of OnLoad; Connect returns at once while it is false.
        /// </summary>
        private bool _isLoaded;
        /// <summary>
        /// Set by OnRetrieveVideo for a journal entry; the next Ended state of the live pane then
        /// downloads and plays that range.
        /// </summary>
        bool isDisplayingRecordedVideo = false;
        /// <summary>
        /// Journal range in local time; converted to UTC when passed to RetrieveClips.
        /// </summary>
        DateTime recordedStartDateTime = DateTime.Now;
        DateTime recordedEndDateTime = DateTime.Now;
        /// <summary>
        /// Range of the last manual retrieval, stored already converted to UTC for reuse by export.
        /// </summary>
        DateTime retrieveStartDateTime = DateTime.Now;
        DateTime retrieveEndDateTime = DateTime.Now;
        string nvrName = string.Empty;
        string cameraName = string.Empty;
        VideoViewView parentVideoViewControl;
        bool isInitialPtzEvent = false;
        /// <summary>
        /// True just while CancelRetrieveClips runs, so error events raised by the cancel itself
        /// are not shown.
        /// </summary>
        bool isCancelling = false;
        /// <summary>
        /// Records that the parent form's activation events have been hooked, which happens once on
        /// first paint.
        /// </summary>
        bool InitialAudioCheckEvent = false;

        /// <summary>
        /// Adds the panic button to the inherited toolbar, gives the snapshot-mail button the
        /// export icon and tooltip, and keeps the download strip hidden until a retrieval starts.
        /// </summary>
        public VideoEdge4VideoCameraViewer()
        {
            InitializeComponent();
            videoCameraToolStrip.Items.AddRange(new ToolStripItem[] { this.toolStripButtonUserPanic });
            this.toolStripButtonEmailSnapShot.Image = Resources.ExportVideo;
            this.toolStripButtonEmailSnapShot.ToolTipText = Resources.ToolTipTextExport;
            this.statusStripDownload.Visible = false;
            _paneIdCameraIndexPair = new Dictionary<int, int>();
            _allPaneIdUriPair = new Dictionary<int, string>();
            _selectedPaneIdUriPair = new Dictionary<int, string>();
        }

        /// <summary>
        /// Help keyword and namespace read from resources for the client framework's help lookup.
        /// </summary>
        string IClientComponentControlBuilder.HelpKeyWord
        {
            get { return Resources.VE4CameraViewHelpKeyWord; }
        }

        string IClientComponentControlBuilder.HelpNameSpace
        {
            get { return Resources.HelpNameSpace; }
        }

        /// <summary>
        /// Reads edit mode from the nearest VideoViewView ancestor, enables retrieval, builds the
        /// tour state through liveControl and then sets _isLoaded before connecting, because
        /// Connect returns at once while _isLoaded is false.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            parentVideoViewControl = null;
            // Walks up the parent chain and stops at the first VideoViewView, or at the top
            // control when none is found, leaving edit mode off.
            for (Control ctrl = this; parentVideoViewControl == null && ctrl.Parent != null; ctrl = ctrl.Parent)
            {
                parentVideoViewControl = ctrl.Parent as VideoViewView;
            }
            if (parentVideoViewControl != null)
            {
                _isEditMode = parentVideoViewControl.EditMode;
            }
            else
            {
                _isEditMode = false;
            }
            //enabled video retrieval button for camera instead of tour
            var tempCamera = DataObject as VideoCamera;
            // A single camera's retrieval button follows its Enabled flag; any other DataObject
            // leaves the button enabled.
            if (tempCamera != null)
                toolStripButtonRetrieveVideo.Enabled = tempCamera.Enabled;
            else
                toolStripButtonRetrieveVideo.Enabled = true;

            base.OnLoad(e);
            liveControl();
            _isLoaded = true;
            // Layouts 6 and 10 go through Reconnect, which for a tour runs Connect, liveControl
            // again and OnRefresh; other layouts connect directly.
            if (mode == 6 || mode == 10)
            {
                Reconnect();
            }
            else
            {
                Connect();
            }
            // PTZ controls start hidden; Connect hides them again after connecting.
            ShowPTZControl(false);
        }

        /// <summary>
        /// Losing form focus pauses audio on both media controls; activation resumes it only while
        /// this viewer is visible.
        /// </summary>
        private void ParentForm_Deactivate(object sender, EventArgs e)
        {
            PauseAudio(this);
        }

        /// <summary>
        /// Pauses whichever of the two media controls exists; both can exist after a switch to
        /// playback.
        /// </summary>
        private void PauseAudio(VideoEdge4VideoCameraViewer viewerControl)
        {
            if (viewerControl.mediaRenderControl != null)
            {
                 viewerControl.mediaRenderControl.AudioStreamPause();
            }
            if (viewerControl.mediaPlayback != null)
            {
                 viewerControl.mediaPlayback.AudioStreamPause();
            }
        }

       
        private void ParentForm_Activated(object sender, EventArgs e)
        {
            if ((this.Visible == true))
            {
                PlayAudio();
            }
        }

        /// <summary>
        /// Resumes audio on whichever media controls exist, mirroring PauseAudio.
        /// </summary>
        private void PlayAudio()
        {
            if (this.mediaRenderControl != null)
            {
                this.mediaRenderControl.AudioStreamPlay();
            }
            if (this.mediaPlayback != null)
            {
                this.mediaPlayback.AudioStreamPlay();
            }
        }

        /// <summary>
        /// Restarts the live stream of every usable camera with the same pane mapping as
        /// liveControl, without touching callbacks or pane maps; null pairs still advance the index
        /// so panes keep their grid slots.
        /// </summary>
        private void PlayVideo()
        {
            if (mediaRenderControl != null)
            {
                short index = 0;
                for (int i = 0; i < _cameras.Count; i++)
                {
                    IVideoCamera c = _cameras[i];
                    if (c != null && _servers[i] != null)
                    {
                        videoServerAddress = _servers[i].IPAddress;
                        userName = _servers[i].UserID;
                        password = _servers[i].DecodedPassword;
                        mediaPort = _servers[i].LivePort;
                        string videoServerMediaUri = BuildVideoEdgeNvrUri(c.Number);
                        int paneId = ConvertPaneId(mode, index);
                        // Disabled cameras and cameras with video loss leave their pane empty.
                        if (c.Enabled && (!c.Videoloss))
                        {
                            StartMediaStream(paneId, videoServerMediaUri);
                        }
                    }
                    index++;

                }

            }
        }

        /// <summary>
        /// Stops panes 0 to mode−1, which covers every pane of the current live layout.
        /// </summary>
        private void StopVideo()
        {
            if (mediaRenderControl != null)
            {
                for (int i = 0; i < mode; i++)
                {
                    mediaRenderControl.MediaStreamStop(i);
                }
            }
        }

        /// <summary>
        /// Rebuilds all tour state from _tourView.CameraInfo: camera and server lists, layout mode,
        /// renderer layout, live streams, change callbacks and pane maps. An exception is logged
        /// and leaves whatever state was built up to that point.
        /// </summary>
        protected override void liveControl()
        {
            try
            {
                // Clears lists and maps first so a repeated call, as Reconnect makes, does not
                // append to the earlier entries; the pane selection is kept.
                this.ClearResource();
                //For dragging one camera to radar view, _tourView might be assigned by OnRefresh which is the previous tour.
                //For dragging a tour to radar view, _tourView is null.
                if (TourView != null)
                {
                    _tourView = TourView;
                }
                if (_tourView != null && _tourView.CameraInfo.Length > 0)
                {
                    // -1 means no server has been seen yet; a second, different server id sets
                    // _multipleServers.
                    int serverID = -1;
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(_tourView.CameraInfo);
                        // Two XML forms are read: a Config root whose first child lists entries
                        // (server address in the first child, camera number in the third), or any
                        // other root whose children hold object keys, which
                        // CreateDisplayCameraList handles.
                        if (doc.DocumentElement.Name == "Config")
                        {
                            if (doc.DocumentElement.FirstChild != null)
                            {
                                XmlNodeList xmlList = doc.DocumentElement.FirstChild.ChildNodes;
                                if ((xmlList != null) && (xmlList.Count > 0))
                                {
                                    foreach (XmlNode xmlNode in xmlList)
                                    {
                                        // The server is found by the address text; an entry whose
                                        // server is not found adds nothing, so later cameras move
                                        // up one grid slot.
                                        IVideoServer server = ClientServerConnection.Instance.FindObject(typeof (VideoServer),
                                           "IPAddress = ?", new object[] { xmlNode.FirstChild.InnerText }, false) as IVideoServer;
                                        if (server != null)
                                        {
                                            if (serverID == -1)
                                            {
                                                serverID = server.ObjectID;

                                            }
                                            else if (serverID != server.ObjectID)
                                            {
                                                //selected cameras have different parent video server
                                                _multipleServers = true;
                                            }

                                            // "-1" as the camera number marks an empty pane and is
                                            // stored as a null pair.
                                            string cameraNumber = xmlNode.ChildNodes[2].InnerText;
                                            //if it is mix camera pane, just add a null into the list
                                            if ("-1" != cameraNumber)
                                            {
                                                IVideoCamera tempCamera =
                                                    ClientServerConnection.Instance.FindObject(typeof(VideoCamera),
                                                        "ServerID = ? AND Number = ?",
                                                        new object[] {server.ObjectID, Convert.ToInt32(cameraNumber) }, false) as
                                                    IVideoCamera;
                                                // A camera that fails the operator's CanDoObject
                                                // check is left out entirely rather than kept as an
                                                // empty pane.
                                                if (tempCamera != null && ClientComponentsManager.TheCurrentOperator.CanDoObject("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.NoAccess",tempCamera))
                                                {
                                                    _cameras.Add(tempCamera);
                                                    _servers.Add(server);
                                                }
                                                
                                            }
                                            else
                                            {
                                                _cameras.Add(null);
                                                _servers.Add(null);
                                            }

                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            CreateDisplayCameraList(ref serverID, doc);
                            // After the list is built, the grid type recomputed from the camera
                            // count is written back to the parent's tour.
                            RemoveTableLayoutpanel();
                        }
                        // Builds _cameraMask from usable cameras; camera numbers 1 and 3 give 2 +
                        // 8 = 10, and number 0 takes the else branch and adds 1.
                        foreach (IVideoCamera c in _cameras)
                        {
                            if (c != null && c.Enabled && (!c.Videoloss))
                            {
                                int channel;
                                if (c.Number > 0)
                                {
                                    channel = (int) Math.Pow(2, c.Number);
                                }
                                else
                                {
                                    channel = 1;
                                }
                                _cameraMask += channel;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        VideoEdge4ClientTrace.WriteLine(ex.ToString());
                    }

                    // Picks the grid from the list length, e.g. 7 entries give FiveAndFour and
                    // mode 9; mix mode gives Unspecified and mode 1.
                    VideoGridType viewModeType = GetRightVideoGridType(_tourView.VideoGridEnum, _cameras.Count);
                    mode = GetModeByVideoGridType(viewModeType);
                    // In mix mode the renderer gets a single pane whatever the tour's layout.
                    InitLiveVideoControl(isMixMode ? 1 : mode);
                    // The index counts every list entry, nulls included, so empty slots still take
                    // a grid position.
                    short index = 0;
                    string[] fields = new string[] { "Enabled", "VideoLoss" };
                    for (int i = 0; i < _cameras.Count; i++)
                    {
                        IVideoCamera c = _cameras[i];
                        if (c != null && _servers[i] != null)
                        {
                            videoServerAddress = _servers[i].IPAddress;
                            userName = _servers[i].UserID;
                            password = _servers[i].DecodedPassword;
                            mediaPort = _servers[i].LivePort;
                            string videoServerMediaUri = BuildVideoEdgeNvrUri(c.Number);
                            // ConvertPaneId turns the list position into a renderer pane, e.g.
                            // position 1 in the 2x2 layout goes to pane 2.
                            int paneId = ConvertPaneId(mode, index);
                            if (c.Enabled && (!c.Videoloss))
                            {
                                StartMediaStream(paneId, videoServerMediaUri);
                            }

                            //Subscribe for object update/delete so we can manage the panes
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectChangedEventArgs),
                                                                                            c.ObjectKey,
                                                                                            VideoCameraChanged,
                                                                                            NotificationReturn.Wait, fields);
                            // The deletion callback stops the camera's panes and refreshes; the
                            // change callback above is limited to the Enabled and VideoLoss
                            // fields.
                            ClientServerConnection.Instance.RegisterObjectKeyClientCallback(typeof(ObjectDeletedEventArgs),
                                                                                            c.ObjectKey,
                                                                                            VideoCameraDeleted,
                                                                                            NotificationReturn.Wait);
                            // The first camera placed on a pane is kept; later entries that map to
                            // the same pane, such as positions ConvertPaneId sends to 0, are not
                            // recorded.
                            if (!_allPaneIdUriPair.Keys.Contains(paneId))
                            {
                                _allPaneIdUriPair.Add(paneId, videoServerMediaUri);
                            }
                            if (!_paneIdCameraIndexPair.Keys.Contains(paneId))
                            {
                                _paneIdCameraIndexPair.Add(paneId, c.Number);
                            }
                           
                        }
                        index++;
                    }
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Empties the lists and pane maps and resets mix mode, so both are derived again from the
        /// new camera info.
        /// </summary>
        private void ClearResource()
        {
            _allPaneIdUriPair.Clear();
            _paneIdCameraIndexPair.Clear();
            _cameras.Clear();
            _servers.Clear();
            isMixMode = false;
        }


        /// <summary>
        /// Fills the parallel lists from object keys stored in each child of the root; an empty
        /// child or an unknown key becomes an empty pane, and a camera failing the CanDoObject
        /// check is left out. serverID and _multipleServers are updated as in the Config form.
        /// </summary>
        private void CreateDisplayCameraList(ref int serverID, XmlDocument doc)
        {
            for (int i = 0; i < doc.DocumentElement.ChildNodes.Count; i++)
            {
                if (doc.DocumentElement.ChildNodes[i].InnerText.Length != 0)
                {
                    ObjectKey objKey = new ObjectKey(doc.DocumentElement.ChildNodes[i].InnerText);
                    if (objKey != null)
                    {
                        IVideoCamera displayCamera = ClientServerConnection.Instance.FindObject(objKey, false) as IVideoCamera;
                        if (displayCamera != null)
                        {
                            if (!(displayCamera is VideoEdge4VideoCamera))
                            {
                                // Mix mode is only flagged inside the loop; the lists are replaced
                                // after it.
                                isMixMode = true;
                            }
                            if (ClientComponentsManager.TheCurrentOperator.CanDoObject("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.NoAccess",displayCamera))
                            {
                                _cameras.Add(displayCamera);
                                _servers.Add(ClientServerConnection.Instance.FindObject(typeof(VideoServer), displayCamera.ServerID, false) as VideoServer);
                                if (serverID == -1)
                                {
                                    serverID = displayCamera.ServerID;
                                }
                                else if (serverID != displayCamera.ServerID)
                                {
                                    //selected cameras have different parent video server
                                    _multipleServers = true;
                                }
                            }
                            
                        }
                        else
                        {
                            _cameras.Add(null);
                            _servers.Add(null);
                        }
                    }
                }
                else
                {
                    _cameras.Add(null);
                    _servers.Add(null);
                }
            }
            // When any camera is of another type, the lists are reduced to the DataObject camera
            // and its server, and the view counts as a single server.
            if (isMixMode)
            {
                _cameras.Clear();
                _servers.Clear();
                VideoCamera camera = DataObject as VideoCamera;
                if (camera != null)
                {
                    _cameras.Add(camera);
                    _servers.Add(ClientServerConnection.Instance.FindObject(typeof(VideoServer), camera.ServerID, false) as VideoServer);
                    serverID = camera.ServerID;
                    _multipleServers = false;
                }
                else
                {
                    VideoEdge4ClientTrace.WriteLine("Got a non Video Camera object, it should not happens.");
                }

            }
        }

        /// <summary>
        /// Server callback for Enabled or VideoLoss changes; when called off the UI thread it runs
        /// OnCameraChanged there through a synchronous Invoke.
        /// </summary>
        void VideoCameraChanged(object sender, EventArgs eventArgs)
        {
            //Marshal against the UI thread.
            if (InvokeRequired)
            {
                Invoke(new OnCameraChangedDelegate(OnCameraChanged), sender as IVideoCamera);
                return;
            }
            OnCameraChanged(sender as IVideoCamera);
        }

        /// <summary>
        /// Under _changedMutex, stops every pane of the camera when it is disabled or has video
        /// loss; otherwise rebuilds its URI from its server and restarts those panes. Layout is
        /// suspended for the duration, and finally resumes it and releases the mutex, also after
        /// the early return.
        /// </summary>
        private void OnCameraChanged(IVideoCamera camera)
        {
            SuspendLayout();
            try
            {
                if (_changedMutex != null)
                {
                    _changedMutex.WaitOne();

                    // The server is found by the camera's list position; a camera not in the list
                    // gives -1, and the indexer throws into the catch below.
                    IVideoServer server = _servers[_cameras.IndexOf(camera)];
                    if (server != null)
                    {
                        {
                            if ((!camera.Enabled) || (camera.Videoloss == true))
                            {
                                foreach (KeyValuePair<int,int> keyPair in _paneIdCameraIndexPair)
                                {
                                    if (keyPair.Value == camera.Number)
                                    {
                                        StopMediaStream(keyPair.Key);
                                    }
                                }
                                return;
                            }
                            if (camera.Enabled)
                            {
                                videoServerAddress = server.IPAddress;
                                userName = server.UserID;
                                password = server.DecodedPassword;
                                mediaPort = server.LivePort;
                                // Panes are matched by camera number through
                                // _paneIdCameraIndexPair, so every pane that shows the camera is
                                // restarted.
                                string videoServerMediaUri = BuildVideoEdgeNvrUri(camera.Number);

                                foreach (KeyValuePair<int, int> keyPair in _paneIdCameraIndexPair)
                                {
                                    if (keyPair.Value == camera.Number)
                                    {
                                        StartMediaStream(keyPair.Key, videoServerMediaUri);
                                    }
                                }
                                // Layouts 6 and 10 also run a full Reconnect after the restart.
                                if (mode == 6 || mode == 10)
                                {
                                    Reconnect();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }

            finally
            {
                ResumeLayout();
                if (_changedMutex != null)
                {
                    _changedMutex.ReleaseMutex();
                }
            }
        }


        /// <summary>
        /// Under _deletedMutex, stops every pane that shows the deleted camera and calls OnRefresh
        /// to rebuild the view; the status bar is hidden afterwards whatever the outcome.
        /// </summary>
        void VideoCameraDeleted(object sender, EventArgs eventArgs)
        {
            try
            {
                if (_deletedMutex != null)
                {
                    _deletedMutex.WaitOne();

                    IVideoCamera camera = sender as IVideoCamera;
                    if (camera != null)
                    {
                        IVideoServer server = _servers[_cameras.IndexOf(camera)];
                        if (server != null)
                        {
                            {
                                foreach (KeyValuePair<int,int> keyPair in _paneIdCameraIndexPair)
                                {
                                    if (keyPair.Value == camera.Number)
                                    {
                                        StopMediaStream(keyPair.Key);
                                    }
                                }
                                //Re-Connect
                                OnRefresh();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
            finally
            {
                if (_deletedMutex != null)
                {
                    _deletedMutex.ReleaseMutex();
                }
            }

            ShowStatusBar(false);
        }

        /// <summary>
        /// Maps a list position to a renderer pane for the given mode. In the 2x2, 3x3 and 4x4
        /// layouts positions fill the grid column by column: with 4 columns, pane = (position mod
        /// 4) × 4 + position / 4, so position 5 gives pane 5 and position 4 gives pane 1. Position
        /// 0, any position not listed, and every position in other modes such as 1 give pane 0.
        /// </summary>
        private int ConvertPaneId(int mode, int paneId)
        {
            int newPaneId = 0;

            if (mode == 4)
            {
                switch (paneId)
                {
                    case 1:
                        newPaneId = 2;
                        break;
                    case 2:
                        newPaneId = 1;
                        break;
                    case 3:
                        newPaneId = 3;
                        break;
                    default:
                        break;
                }
            }

            // Mode 6 has its own order: positions 0 to 5 go to panes 0, 2, 4, 1, 3, 5.
            if (mode == 6)
            {
                switch (paneId)
                {
                    case 1:
                        newPaneId = 2;
                        break;
                    case 2:
                        newPaneId = 4;
                        break;
                    case 3:
                        newPaneId = 1;
                        break;
                    case 4:
                        newPaneId = 3;
                        break;
                    case 5:
                        newPaneId = 5;
                        break;
                    default:
                        break;
                }
            }

            if (mode == 9)
            {
                switch (paneId)
                {
                    case 1:
                        newPaneId = 3;
                        break;
                    case 2:
                        newPaneId = 6;
                        break;
                    case 3:
                        newPaneId = 1;
                        break;
                    case 4:
                        newPaneId = 4;
                        break;
                    case 5:
                        newPaneId = 7;
                        break;
                    case 6:
                        newPaneId = 2;
                        break;
                    case 7:
                        newPaneId = 5;
                        break;
                    case 8:
                        newPaneId = 8;
                        break;
                    default:
                        break;
                }
            }

            // Mode 10 order: positions 0 to 9 go to panes 0, 2, 6, 3, 7, 1, 4, 8, 5, 9.
            if (mode == 10)
            {
                switch (paneId)
                {
                    case 1:
                        newPaneId = 2;
                        break;
                    case 2:
                        newPaneId = 6;
                        break;
                    case 3:
                        newPaneId = 3;
                        break;
                    case 4:
                        newPaneId = 7;
                        break;
                    case 5:
                        newPaneId = 1;
                        break;
                    case 6:
                        newPaneId = 4;
                        break;
                    case 7:
                        newPaneId = 8;
                        break;
                    case 8:
                        newPaneId = 5;
                        break;
                    case 9:
                        newPaneId = 9;
                        break;
                    default:
                        break;
                }
            }

            if (mode == 16)
            {
                switch (paneId)
                {
                    case 1:
                        newPaneId = 4;
                        break;
                    case 2:
                        newPaneId = 8;
                        break;
                    case 3:
                        newPaneId = 12;
                        break;
                    case 4:
                        newPaneId = 1;
                        break;
                    case 5:
                        newPaneId = 5;
                        break;
                    case 6:
                        newPaneId = 9;
                        break;
                    case 7:
                        newPaneId = 13;
                        break;
                    case 8:
                        newPaneId = 2;
                        break;
                    case 9:
                        newPaneId = 6;
                        break;
                    case 10:
                        newPaneId = 10;
                        break;
                    case 11:
                        newPaneId = 14;
                        break;
                    case 12:
                        newPaneId = 3;
                        break;
                    case 13:
                        newPaneId = 7;
                        break;
                    case 14:
                        newPaneId = 11;
                        break;
                    case 15:
                        newPaneId = 15;
                        break;
                    default:
                        break;
                }
            }
            return newPaneId;

        }

        /// <summary>
        /// Sets up the DataObject camera: reads its server's address, credentials and ports, builds
        /// the live layout, creates the recorder, shows live video and loads PTZ presets and
        /// patterns. When the base videoServer is offline it leaves an empty renderer and a
        /// disabled toolbar instead.
        /// </summary>
        protected override void Connect()
        {
            if (!_isLoaded)
            {
                return;
            }

            if (videoServer != null && videoServer.Online == false)
            {
                // The control keyed "Progress" is removed here and again after a successful
                // connect.
                base.Controls.RemoveByKey("Progress");

                InitMediaRenderer();
                toolStripButtonShowText.Enabled = false;
                toolStripButtonSnapshot.Enabled = false;
                toolStripButtonRetrieveVideo.Enabled = false;
                toolStripButtonRecordVideo.Enabled = false;
                toolStripButtonRefresh.Enabled = false;
                toolStripButtonEmailSnapShot.Enabled = false;
                toolStripButtonUserPanic.Enabled = false;
                return;

            }

            // This local mode shadows the field, so the field keeps the value set by liveControl.
            int mode = 1;
            if (_tourView != null)
            {
                VideoGridType viewModeType = GetRightVideoGridType(_tourView.VideoGridEnum, _cameras.Count);
                mode = GetModeByVideoGridType(viewModeType);
            }
            VideoCamera camera = DataObject as VideoCamera;
            if (camera != null)
            {
                // Camera number same as channel number and not same as image index.
                // Camera number used for live video display.
                cameraIndex = camera.Number;
                // The server is looked up by the camera's ServerID; when it is not found the
                // camera is not connected.
                VideoEdge4VideoServer server = ClientServerConnection.Instance.FindObject(typeof(VideoEdge4VideoServer), camera.ServerID) as VideoEdge4VideoServer;
                this.cameraName = camera.Name;
                if (server != null)
                {
                    this.nvrName = server.Name;
                    videoServerAddress = server.IPAddress;
                    userName = server.UserID;
                    password = server.DecodedPassword;
                    mediaPort = server.LivePort;
                    // RemotePort is kept for the clip-retrieval recorder, which adds it to the
                    // address.
                    commsPort = server.RemotePort;
                    try
                    {
                        InitLiveVideoControl(isMixMode ? 1 : mode);
                        // The live recorder is created from the host without a port, unlike the
                        // one for clip retrieval.
                        CreateRecorderObject();
                        ShowLiveVideo(true);
                     
                        base.Connect();

                        // A failure while loading presets or patterns keeps the connection and
                        // re-enables retrieval, snapshot and export instead of disconnecting.
                        try
                        {
                            base.ShowPTZControl(false);
                            base.Controls.RemoveByKey("Progress");
                            this.presetDropDownBtn.DropDown.Items.Clear();

                            // Get Preset from camera type not device type
                            if (camera.CameraType == VideoCameraType.PTZ)
                            {
                                IList<SharedPreset> presets = LoadPresets();
                                if (presets != null)
                                {
                                    foreach (SharedPreset p in presets)
                                        this.presetDropDownBtn.DropDown.Items.Add(p);
                                }
                            }
                            this.patternDropDownBtn.DropDown.Items.Clear();
                            // Get pattern from camera type not device type
                            if (camera.CameraType == VideoCameraType.PTZ)
                            {
                                IList<SharedPattern> patterns = LoadPatterns();
                                if (patterns != null)
                                {
                                    foreach (SharedPattern p in patterns)
                                        this.patternDropDownBtn.DropDown.Items.Add(p);
                                }
                                if (this.patternDropDownBtn.DropDown.Items.Count > 0)
                                {
                                    ShowPatterns(true);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            toolStripButtonRetrieveVideo.Enabled = true;
                            toolStripButtonShowText.Enabled = false;
                            toolStripButtonSnapshot.Enabled = true;
                            toolStripButtonEmailSnapShot.Enabled = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other setup failure is logged and the view disconnects.
                        VideoEdge4ClientTrace.WriteLine(ex.ToString());
                        Disconnect();
                    }
                }
            }

        }

        

        /// <summary>
        /// Prepares the renderer for a pane count: renderer, layout, overlay, and for grids of more
        /// than one pane the single-camera buttons are disabled.
        /// </summary>
        private void InitLiveVideoControl(int mode)
        {
            //step 1
            InitMediaRenderer();

            //step 2
            MediaRenderSetPaneLayout(mode);

            //step 3
            UpdateOverlay();
            //step 4
            if (mode > 1)
            {
                ViewModeLargerOneButtons();
            }
        }

        /// <summary>
        /// Handlers are attached only when the renderer is first created; later calls just remove
        /// its panes, so events are never subscribed twice.
        /// </summary>
        private void InitMediaRenderer()
        {
            if (mediaRenderControl == null)
            {
                mediaRenderControl = new MediaRenderer();
                mediaRenderControl.MouseLeftButtonDown += mediaRenderControl_MouseLeftButtonDown;
                mediaRenderControl.MediaStateChangeEvent += mediaRenderControl_MediaStateChangeEvent;
            }
            else
            {
                mediaRenderControl.StreamingRemoveAllPanes();
            }
            // Setting the renderer as the host's child also reverses an earlier switch to the
            // playback control.
            elementHost1.Child = mediaRenderControl;
            elementHost1.Child.ClipToBounds = true;
            elementHost1.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Creates the playback control once and puts it in the host in place of the renderer,
        /// which keeps its handlers and state.
        /// </summary>
        private void InitMediaPlaybackControl()
        {
            if (mediaPlayback == null)
            {
                mediaPlayback = new MediaPlayback();
            }
            elementHost1.Child = mediaPlayback;
            elementHost1.Dock = DockStyle.Fill;
            elementHost1.Child.ClipToBounds = true;
        }

        /// <summary>
        /// Returns the ShowText flag of the tour shown by this viewer or by its parent view, and
        /// true when no tour id is known or the lookup fails; tourFound tells whether a tour was
        /// actually read, with int.MinValue marking no id.
        /// </summary>
        private bool GetVideoTourShowTextSettings(out bool tourFound)
        {
            bool retVal = true;
            tourFound = false;
            int objid = int.MinValue;
            if (_tourView != null)
            {
                objid = _tourView.TourID;
            }
            else if (parentVideoViewControl != null)
            {
                ITourView parentTourView = parentVideoViewControl.DataObject as ITourView;
                if (parentTourView != null)
                {
                    objid = parentTourView.TourID;
                }

            }
            if (objid > int.MinValue)
            {
                try
                {
                    IVideoTour tourObj = ClientServerConnection.Instance.FindObject(typeof (VideoTour),
                        "ObjectID = ?", new object[] { objid }, false) as IVideoTour;
                    if (tourObj != null)
                    {
                        retVal = tourObj.ShowText;
                        tourFound = true;
                    }
                }
                catch (Exception ex)
                {
                    VideoEdge4ClientTrace.WriteLine(ex.Message, TraceLevel.Warning);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Handles renderer pane state changes. When the pane showing journal video ends, it
        /// switches to the playback control and downloads the recorded range for cameraIndex; on
        /// any Ended state it drops all panes and the selection and clears the camera's Videoloss
        /// flag on the server.
        /// </summary>
        private void mediaRenderControl_MediaStateChangeEvent(object sender, MediaStateChangeEventArgs e)
        {
            if (isDisplayingRecordedVideo)
            {
                if (e.PaneState == MediaPaneState.Ended)
                {
                    // The switch is queued through BeginInvoke on the renderer's dispatcher, which
                    // owns the WPF controls.
                    mediaRenderControl.Dispatcher.BeginInvoke((Action)( () =>
                                                                   {
                                                                       PlaybackRecordInJournalButtons();
                                                                       mediaRenderControl.AudioStreamStop();
                                                                       mediaRenderControl.StreamingRemoveAllPanes();
                                                                       InitMediaPlaybackControl();
                                                                       MediaPlaybackSetPaneLayout(1);
                                                                       OverlayOptions overlayOption = OverlayOptions.ShowDateTime | OverlayOptions.ShowTime | OverlayOptions.ShowStreamId | OverlayOptions.ShowRectangle;
                                                                       mediaPlayback.SetOverlayProperties(overlayOption);
                                                                       int[] cameraIndex = new int[]{this.cameraIndex};
                                                                       HandleCancelSearch();
                                                                       // The retrieval recorder is rebuilt with the comms
                                                                       // port; if it cannot be created a message is shown
                                                                       // and the playback control stays empty.
                                                                       CreateRecorderObjectForClipRetrieval();
                                                                       if (_recorder == null)
                                                                       {
                                                                           MessageBox.Show(Resources.MessageUnableCreateRecorder, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                           return;
                                                                       }

                                                                       HookClipRetrieveEventHandlers();
                                                                       // No target file is passed and isExport is false
                                                                       // after HandleCancelSearch, so the completion
                                                                       // handler calls OnPlay with the downloaded file.
                                                                       _currentSearchID =
                                                                           _recorder.RetrieveClips(new RetrieveClipArgsClass()
                                                                                                       {
                                                                                                           CameraIndices = cameraIndex,//range search
                                                                                                           GetAudio = true,
                                                                                                           UtcStartTime = recordedStartDateTime.ToUniversalTime(),
                                                                                                           UtcEndTime = recordedEndDateTime.ToUniversalTime(),
                                                                                                           Format = "iso"
                                                                                                       });
                                                                       statusStripDownload.Visible = true;
                                                                       SetDownloadProgress(0.00);
                                                                       UpdateStatusLabelText(Resources.CreatingFile);
                                                                   }));
                }
            }

            // Runs for every Ended state, journal view or not.
            if (e.PaneState == MediaPaneState.Ended)
            {
                if (_selectedPaneIdUriPair != null)
                {
                    mediaRenderControl.StreamingRemoveAllPanes();
                    _selectedPaneIdUriPair.Clear();
                }
                var camera = DataObject as VideoCamera;
                if (camera != null && camera.Videoloss)
                {
                    // Writes Videoloss = false back to the server when the camera was flagged with
                    // video loss.
                    ClientServerConnection.Instance.UpdateObject(camera.ObjectKey, new[] { "Videoloss" }, new object[] { false });
                }
            }
        }

        /// <summary>
        /// A single click toggles every pane that shows the same URI as the clicked pane, so one
        /// camera shown twice is selected as a unit: if panes 2 and 5 show one camera, clicking
        /// either adds both, and clicking again removes both. Clicks off a tour pane change
        /// nothing.
        /// </summary>
        private void mediaRenderControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (e.ClickCount == 1)
                {
                    Point selectedPoint = e.GetPosition(this.mediaRenderControl);
                    int selectedPaneId = -1;
                    // The pane lookup takes screen coordinates, so the position relative to the
                    // renderer is converted first.
                    selectedPoint = this.mediaRenderControl.PointToScreen(selectedPoint);
                    if (this.mediaRenderControl.GetPaneIdFromPoint(selectedPoint, out selectedPaneId) ==
                        MediaResultCode.Success)
                    {

                        //can't support multiple panes by a camera
                        if (_allPaneIdUriPair.Keys.Contains(selectedPaneId))
                        {
                            var value = _allPaneIdUriPair[selectedPaneId];
                            //mark all the single panes of the camera
                            foreach (var obj in _allPaneIdUriPair)
                            {
                                if (obj.Value == value)
                                {
                                    if (!_selectedPaneIdUriPair.ContainsKey(obj.Key))
                                    {
                                        _selectedPaneIdUriPair.Add(obj.Key, obj.Value);
                                    }
                                    else
                                    {
                                        _selectedPaneIdUriPair.Remove(obj.Key);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }


        }

        /// <summary>
        /// Takes the text between '@' and the '/' before "media" and drops a port, e.g.
        /// user:pass@host:8554/media/3/video/0 gives "host". Returns an empty string when Substring
        /// throws.
        /// </summary>
        private string GetIPAddressByUri(string uri)
        {
            try
            {
                int start = uri.IndexOf('@') + 1;
                int end = (uri.IndexOf("media") - 1);
                int length = end - start;
                return uri.Substring(start, length).Split(':')[0];
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }

            return "";
        }

        /// <summary>
        /// Reads the number between "media/" and the '/' before "video", e.g. .../media/3/video/0
        /// gives 3; returns 0 when the slice or parse fails.
        /// </summary>
        private int GetCameraIndexByUri(string uri)
        {
            try
            {
                int start = uri.IndexOf("media") + 6;
                int end = (uri.IndexOf("video") - 1);
                int length = end - start;
                return Int32.Parse(uri.Substring(start, length));
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }

            return 0;
        }

        /// <summary>
        /// Splits a live URI with System.Uri into host, user, password and camera number, and
        /// returns true only when all four are present and the number is not negative. The user
        /// info must split on ':' into exactly two parts.
        /// </summary>
        private static bool ParseMediaUri(string mediaUri, out string fqdnName, out string userName, out string password, out int cameraNumber)
        {
            bool isParsed = false;
            fqdnName = string.Empty;
            userName = string.Empty;
            password = string.Empty;
            // MinValue keeps the result false when no camera segment is found.
            cameraNumber = Int32.MinValue;

            if (string.IsNullOrEmpty(mediaUri))
                return isParsed;           

            try
            {
                Uri parsedUri = new Uri(mediaUri);
                string userInfo = parsedUri.UserInfo;
                fqdnName = parsedUri.Host;
                if (!string.IsNullOrEmpty(userInfo) && userInfo.Contains(':'))
                {
                    string[] credentials = userInfo.Split(new char[] { ':' });
                    if (credentials.Length == 2)
                    {
                        userName = credentials[0];
                        password = credentials[1];
                    }
                }
                // For the path /media/3/video/0 the segments are "/", "media/", "3/", "video/",
                // "0", so segment 2 without its trailing slash gives 3.
                if ((parsedUri.Segments.Length > 4) && parsedUri.Segments[2].Length > 1)
                {
                    string str = parsedUri.Segments[2];
                    str = str.Remove(str.Length - 1);
                    cameraNumber = Convert.ToInt32(str, CultureInfo.CurrentCulture);
                }
                if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password) && !string.IsNullOrEmpty(fqdnName) && cameraNumber > -1)
                {
                    return true;
                }
                else
                {
                    return isParsed;
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
            return isParsed;
        }

        /// <summary>
        /// Keeps one pane per distinct URI, the first met in the dictionary's enumeration, so a
        /// camera shown on several panes counts once; {2: A, 5: A, 7: B} gives {2: A, 7: B}.
        /// </summary>
        private Dictionary<int, string> RemoveDuplicateCameras(Dictionary<int, string> selectedPaneIdUriPair)
        {
            int numberOfCameras = selectedPaneIdUriPair.Count;
            var paneIdUriPairs = selectedPaneIdUriPair.ToList();
            Dictionary<int, string> uniquePaneIdUriPair = new Dictionary<int, string>();
            for (int i = 0; i < numberOfCameras; i++)
            {
                if (!uniquePaneIdUriPair.ContainsValue(paneIdUriPairs[i].Value))
                {
                    uniquePaneIdUriPair.Add(paneIdUriPairs[i].Key, paneIdUriPairs[i].Value);
                }
            }
            return uniquePaneIdUriPair;
        }

        /// <summary>
        /// Returns true when the URIs point at more than one host. When they agree, the shared host
        /// becomes videoServerAddress, which the recorder created next uses; an empty dictionary
        /// returns false and leaves the address unchanged.
        /// </summary>
        private bool ValidateMultiVideoServer(Dictionary<int, string> paneIdUriPair)
        {
            try
            {
                string ipAddress = string.Empty;
                foreach (var value in paneIdUriPair.Values)
                {
                    string newIPAddress = GetIPAddressByUri(value);
                    if (ipAddress != string.Empty && ipAddress != newIPAddress)
                    {
                        return true;
                    }
                    ipAddress = newIPAddress;
                }
                if (ipAddress != string.Empty)
                {
                    videoServerAddress = ipAddress;
                }

            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Resets the layout for the current mode, then shows live video for the DataObject camera
        /// on pane 0. With no camera the host is hidden and the view disconnects; a disabled camera
        /// disconnects only when there is no tour or its grid is Unspecified.
        /// </summary>
        public override void OnLive()
        {
            this.toolStripButtonEmailSnapShot.Enabled = true;
            toolStripButtonSnapshot.Enabled = false;
            MediaRenderSetPaneLayout(mode);

            VideoCamera theCamera = DataObject as VideoCamera;
            if (theCamera == null)
            {
                elementHost1.Visible = false;
                Disconnect();
                return;
            }
            if (theCamera != null && theCamera.Enabled)
            {
                elementHost1.Visible = true;
                ShowVideoUnavaliable(false);
                StartLiveVideo(0, cameraIndex);
                return;
            }
            if (_tourView == null ||
                (_tourView != null && _tourView.VideoGridEnum == VideoGridType.Unspecified))
            {
                elementHost1.Visible = false;
                Disconnect();
            }
        }

        protected override void OnRecorded()
        {
        }

        /// <summary>
        /// Stores the overlay choice and applies it to the renderer before the base class handles
        /// it.
        /// </summary>
        public override void ShowOverlay(bool show)
        {
            _showOverlay = show;
            UpdateOverlay();
            base.ShowOverlay(show);
        }

        /// <summary>
        /// Chooses the renderer overlay: the full set from GetOverlayDisplaySettings when overlays
        /// are on, None in edit mode, and otherwise the default set cast from 39.
        /// </summary>
        private void UpdateOverlay()
        {
            if (mediaRenderControl != null)
            {
                OverlayOptions overlayOptions = (OverlayOptions)39;
                if (_showOverlay)
                {
                    overlayOptions = GetOverlayDisplaySettings();
                }
                else if (_isEditMode == true)
                {
                    overlayOptions = OverlayOptions.None;
                }
                mediaRenderControl.SetOverlayProperties(overlayOptions);
            }
        }
        
        /// <summary>
        /// Plays audio when the control is activated and pauses it when deactivated.
        /// </summary>
        public override void OnControlActivatedChanged(bool activated)
        {
            if (activated)
            {
                PlayAudio();
            }
            else
            {
                PauseAudio(this);
            }
        }


        /// <summary>
        /// Adds SnapshotSaved to the current overlay flags; in edit mode the display settings are
        /// None, so SnapshotSaved is the one flag set.
        /// </summary>
        protected override void OnSnapshot()
        {
            if (mediaRenderControl != null)
            {
                OverlayOptions overlayOption = GetOverlayDisplaySettings();
                overlayOption = overlayOption | OverlayOptions.SnapshotSaved;
                mediaRenderControl.SetOverlayProperties(overlayOption);
            }
        }

        /// <summary>
        /// Exports video to an .iso file the operator chooses and returns an empty string on every
        /// path. The range is the journal range, the last retrieval range or a new one from the
        /// time form. A clip already downloaded for journal or playback view is copied; otherwise a
        /// download to the chosen file starts with isExport set, so completion shows a message
        /// instead of playing.
        /// </summary>
        protected override string OnEmailSnapShot()
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                DateTime start = DateTime.Now;
                DateTime end = DateTime.Now;
                if (isDisplayingRecordedVideo) //video is displayed from a recorded journal entry
                {
                    start = recordedStartDateTime;
                    end = recordedEndDateTime;
                }
                else if (isPlayback)
                {
                    // The retrieval range is already UTC, and ToUniversalTime on a UTC value
                    // returns it unchanged.
                    start = retrieveStartDateTime;
                    end = retrieveEndDateTime;
                }
                else //get playback range from the time selection form
                {
                    VideoRecordedForm form = new VideoRecordedForm();
                    if (form.ShowDialog(this.Parent as System.Windows.Forms.Form) == DialogResult.OK)
                    {
                        start = form.StartDateTime;
                        end = form.EndDateTime;
                        // Either end later than now stops the export with a message.
                        if (start > DateTime.Now || end > DateTime.Now)
                        {
                            MessageBox.Show(Resources.MessageCannotInputFutureTime, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return "";
                        }
                    }
                    else
                    {
                        return "";
                    }

                 }
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "ISO files(*.iso)|*.iso";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // An existing file is deleted first; an IOException shows a message and
                        // the export still goes on.
                        if (File.Exists(saveFileDialog1.FileName))
                        {
                            File.Delete(saveFileDialog1.FileName);
                        }
                    }
                    catch (IOException)
                    {
                        MessageBox.Show(Resources.MessageDeleteFileError, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    int[] cameraIndex = new int[0];
                    List<int> indexList = new List<int>();
                    // Selected panes supply camera numbers, e.g. panes 1 and 4 mapped to cameras 7
                    // and 9 give [7, 9]; without a selection the viewer's own camera is used.
                    if (_selectedPaneIdUriPair.Count > 0)
                    {
                        foreach (var i in _selectedPaneIdUriPair.Keys)
                        {
                            if (_paneIdCameraIndexPair.Keys.Contains(i))
                            {
                                indexList.Add(_paneIdCameraIndexPair[i]);
                            }
                            cameraIndex = indexList.ToArray();
                        }
                    }
                    else
                    {
                        cameraIndex = new int[] { this.cameraIndex };
                    }
                    if (isDisplayingRecordedVideo || isPlayback)
                    {
                        // Copies the file already downloaded for the shown playback over the
                        // target instead of downloading again.
                        if (!string.IsNullOrEmpty(_filename))
                        {
                            File.Copy(_filename, saveFileDialog1.FileName, true);
                            return "";
                        }
                    }
                    // Any running download is cancelled and the retrieval recorder rebuilt before
                    // the new request.
                    HandleCancelSearch();
                    CreateRecorderObjectForClipRetrieval();
                    if (_recorder == null)
                    {
                        MessageBox.Show(Resources.MessageUnableCreateRecorder, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return "";
                    }

                    HookClipRetrieveEventHandlers();
                    _currentSearchID = _recorder.RetrieveClips(new RetrieveClipArgsClass()
                                                       {
                                                           CameraIndices = cameraIndex,
                                                           GetAudio = true,
                                                           UtcStartTime = start.ToUniversalTime(),
                                                           UtcEndTime = end.ToUniversalTime(),
                                                           Format = "iso"
                                                       }, saveFileDialog1.FileName);
                    isExport = true;
                    ControlButtonDelegate exportStartButtons = delegate
                    {
                        ExportStartButtons();
                    };
                    // Button changes and the status text go through Invoke on the control's
                    // thread.
                    base.Invoke(exportStartButtons);
                    ShowProgressBar(true);
                    UpdateStatusLabelDelegate updateStatusLabelText = UpdateStatusLabelValue;
                    base.Invoke(updateStatusLabelText, toolStripStatusLabelProgress, Resources.CreatingFile);
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
            return "";
        }

        /// <summary>
        /// Hides and stops live video, clears the overlay and calls the base Disconnect, logging
        /// any exception; tours in the TwoByFive or TwoByEight grid are left as they are.
        /// </summary>
        protected override void Disconnect()
        {
            try
            {
                if (_tourView != null)
                {
                    if (_tourView.VideoGridEnum == VideoGridType.TwoByFive ||
                        _tourView.VideoGridEnum == VideoGridType.TwoByEight)
                    {
                        return;
                    }
                }

                ShowLiveVideo(false);

                if (mediaRenderControl != null)
                {
                    StopAllLiveStream();
                    mediaRenderControl.SetOverlayProperties(OverlayOptions.None);
                }
                base.Disconnect();
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }

        }

        

        /// <summary>
        /// Returns when the host already has the requested visibility; otherwise sets it through a
        /// synchronous Invoke at Background priority on the current thread's dispatcher.
        /// </summary>
        private void ShowLiveVideo(bool isShow)
        {
            //step 1 for hidden live video window when in edit mode
            if (isShow == elementHost1.Visible)
            {
                return;
            }
            VisibleLiveVideoDelegate visibleLiveVideo = VisibleLiveVideoControl;
            Dispatcher.CurrentDispatcher.Invoke(visibleLiveVideo, DispatcherPriority.Background, this.elementHost1, isShow);
        }

        private void VisibleLiveVideoControl(ElementHost host, bool value)
        {
            host.Visible = value;
        }

        /// <summary>
        /// Records the journal range and flag; the download starts when the live pane next reports
        /// Ended, in the state-change handler.
        /// </summary>
        protected override void OnRetrieveVideo(DateTime startDateTime, DateTime endDateTime)
        {
            isDisplayingRecordedVideo = true;
            recordedStartDateTime = startDateTime;
            recordedEndDateTime = endDateTime;
        }

        protected override void OnRateChanged(double rate)
        {
        }

        /// <summary>
        /// Plays the downloaded file. Without a selection the viewer's own camera stream goes to
        /// pane 0; otherwise each selected pane, in enumeration order, takes playback pane 0, 1, 2
        /// and so on with its camera number, and the selection is then cleared. The early return is
        /// inside try, so finally still sets the playback buttons and isPlayback.
        /// </summary>
        protected override void OnPlay()
        {
            try
            {
                VideoEdge4ClientTrace.WriteLine("file name is : " + _filename);
                if (string.IsNullOrEmpty(_filename))
                {
                    return;
                }
                if (_selectedPaneIdUriPair.Count == 0)
                {
                    if (mediaPlayback != null)
                    {
                        mediaPlayback.PlaybackStop();
                        _streamId = cameraIndex;
                        VideoEdge4ClientTrace.WriteLine("play video, stream id is : " + _streamId);
                        mediaPlayback.MediaStreamPlayback(0, _streamId, _filename);
                    }
                }
                else
                {
                    int paneNumber = 0;
                    if (mediaPlayback != null)
                    {
                        mediaPlayback.PlaybackStop();
                    }
                    foreach (var i in _selectedPaneIdUriPair.Keys)
                    {
                        if (mediaPlayback != null)
                        {
                            // A selected pane missing from _paneIdCameraIndexPair makes the
                            // indexer throw into the catch, and later panes are not started.
                            _streamId = _paneIdCameraIndexPair[i];
                            VideoEdge4ClientTrace.WriteLine("play video, stream id is : " + _streamId);
                            mediaPlayback.MediaStreamPlayback(paneNumber, _streamId, _filename);
                        }
                        paneNumber++;
                    }
                    _selectedPaneIdUriPair.Clear();
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
            finally
            {
                ControlButtonDelegate playbackStartButtons = PlaybackStartButtons;
                base.Invoke(playbackStartButtons);
                isPlayback = true;
            }

        }

        protected override void OnStop()
        {
        }

        protected override void OnPause()
        {
        }

        /// <summary>
        /// Repaints the control on resize.
        /// </summary>
        public override void OnResize()
        {
            this.Refresh();
        }

        /// <summary>
        /// The button's checked state decides the direction: checked starts a download and switches
        /// to playback, unchecked cancels any download and returns to live video. finally restores
        /// the cursor on every path.
        /// </summary>
        private void toolStripButtonRetrieveVideo_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                if (toolStripButtonRetrieveVideo.Checked)
                {
                    // Tour panes must be selected first; the number of distinct cameras sets the
                    // playback grid: 1 gives 1, 2–4 give 4, 5–9 give 9, 10–16 give 16, and more
                    // than 16 leaves 1.
                    if (!isMixMode)
                    {
                        var uniquePaneIdUriPair = new Dictionary<int, string>();
                        playbackMode = 1;
                        if (_allPaneIdUriPair.Count > 0)
                        {
                            // judge the selected cameras is more than orginial number. In case that use plus the camera more then orginal number.
                            if (_selectedPaneIdUriPair.Count > 0)
                            {
                                uniquePaneIdUriPair = RemoveDuplicateCameras(_selectedPaneIdUriPair);
                                if (uniquePaneIdUriPair.Count > 1 && uniquePaneIdUriPair.Count < 5)
                                {
                                    playbackMode = 4;
                                }
                                else if (uniquePaneIdUriPair.Count > 4 && uniquePaneIdUriPair.Count < 10)
                                {
                                    playbackMode = 9;
                                }
                                else if (uniquePaneIdUriPair.Count > 9 && uniquePaneIdUriPair.Count < 17)
                                {
                                    playbackMode = 16;
                                }
                            }
                            else
                            {
                                MessageBox.Show(Resources.MessageSelectCameraFirst, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                toolStripButtonRetrieveVideo.Checked = false;
                                return;
                            }

                        }

                        // Cameras on different hosts are refused because one recorder is built
                        // from videoServerAddress; the check also sets that address to the shared
                        // host.
                        if (ValidateMultiVideoServer(uniquePaneIdUriPair))
                        {
                            MessageBox.Show(Resources.MessageCannotSelectDifferentServer, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            toolStripButtonRetrieveVideo.Checked = false;
                            return;
                        }
                    }
                    VideoRecordedForm form = new VideoRecordedForm();
                    if (form.ShowDialog(this.Parent as System.Windows.Forms.Form) == DialogResult.OK)
                    {
                        DateTime start = form.StartDateTime;
                        DateTime end = form.EndDateTime;
                        if (start > DateTime.Now || end > DateTime.Now)
                        {
                            MessageBox.Show(Resources.MessageCannotInputFutureTime, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            toolStripButtonRetrieveVideo.Checked = false;
                            return;
                        }
                        // Icon and tooltip switch to back-to-live before the server check; the
                        // unchecked branch restores them.
                        toolStripButtonRetrieveVideo.Image = Resources.BackToLive;
                        toolStripButtonRetrieveVideo.ToolTipText = Resources.LiveVideo;
                        // CheckUnitStatus is repeated between steps; each failure shows a message,
                        // sets the error button state and ends the click here.
                        if (!CheckUnitStatus(UnitStatusMessages.TransferFileCreateInterruptionMessageBox))
                        {
                            return;
                        }
                        // Live audio and panes are dropped and the playback control replaces the
                        // renderer in the host.
                        mediaRenderControl.AudioStreamStop();
                        mediaRenderControl.StreamingRemoveAllPanes();
                        InitMediaPlaybackControl();
                        MediaPlaybackSetPaneLayout(playbackMode);
                        OverlayOptions overlayOption = OverlayOptions.ShowDateTime | OverlayOptions.ShowTime | OverlayOptions.ShowStreamId | OverlayOptions.ShowRectangle;
                        mediaPlayback.SetOverlayProperties(overlayOption);
                        int[] cameraIndex = new int[0];
                        List<int> indexList = new List<int>();
                        if (_selectedPaneIdUriPair.Count > 0)
                        {
                            mediaPlayback.PlaybackStop();
                            foreach (var i in _selectedPaneIdUriPair.Keys)
                            {

                                if (_paneIdCameraIndexPair.Keys.Contains(i))
                                {
                                    indexList.Add(_paneIdCameraIndexPair[i]);
                                }
                                cameraIndex = indexList.ToArray();
                            }
                        }
                        else
                        {
                            cameraIndex = new int[] { this.cameraIndex };
                        }
                        if (!CheckUnitStatus(UnitStatusMessages.TransferFileCreateInterruptionMessageBox))
                        {
                            return;
                        }
                        HandleCancelSearch();
                        CreateRecorderObjectForClipRetrieval();
                        if (_recorder == null)
                        {
                            MessageBox.Show(Resources.MessageUnableCreateRecorder, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            toolStripButtonRetrieveVideo.Image = Resources.retrieveVideo;
                            toolStripButtonRetrieveVideo.ToolTipText = Resources.RetrieveRecordedVideo;
                            return;
                        }

                        if (!CheckUnitStatus(UnitStatusMessages.TransferFileCreateInterruptionMessageBox))
                        {
                            return;
                        }
                        HookClipRetrieveEventHandlers();
                        // The range is kept in UTC so a later export reuses the same window.
                        retrieveStartDateTime = start.ToUniversalTime();
                        retrieveEndDateTime = end.ToUniversalTime();
                        // No file is passed, so the completion handler plays the download through
                        // OnPlay.
                        _currentSearchID =
                            _recorder.RetrieveClips(new RetrieveClipArgsClass()
                            {
                                CameraIndices = cameraIndex,
                                GetAudio = true,
                                UtcStartTime = start.ToUniversalTime(),
                                UtcEndTime = end.ToUniversalTime(),
                                Format = "iso"
                            });
                        if (!CheckUnitStatus(UnitStatusMessages.TransferFileCreateInterruptionMessageBox))
                        {
                            return;
                        }
                        statusStripDownload.Visible = true;
                        SetDownloadProgress(0.00);
                        UpdateStatusLabelText(Resources.CreatingFile);
                        RetrieveStartButtons();
                    }
                    else
                    {
                        // Closing the time form without OK unchecks the button and restores its
                        // icon and tooltip.
                        CloseTimeSelectionDialog();
                    }

                }
                else
                {
                    // Unchecked: playback audio stops, any download is cancelled, the toolbar is
                    // restored, and Reconnect rebuilds live view before the selection and
                    // isPlayback are cleared.
                    if (mediaPlayback != null)
                    {
                        mediaPlayback.AudioStreamStop();
                    }
                    HandleCancelSearch();
                    ControlButtonDelegate controlButtonDelegate = delegate
                    {
                        toolStripButtonRetrieveVideo.Image = Resources.retrieveVideo;
                        toolStripButtonRetrieveVideo.ToolTipText = Resources.RetrieveRecordedVideo;
                        NormalStatusButtonsInOneView();
                    };

                    base.Invoke(controlButtonDelegate);
                    ShowProgressBar(false);
                    Reconnect();

                    _selectedPaneIdUriPair.Clear();
                    isPlayback = false;
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }



        }

        /// <summary>
        /// Raises an alarm on the recorder for each selected tour camera or for the DataObject
        /// camera. Tour panes are parsed back into host, credentials and camera number, and a
        /// temporary recorder is created, used and released per distinct camera. A single camera
        /// uses the recorder created in Connect, and nothing is sent when there is none.
        /// </summary>
        private void toolStripButtonUserPanic_Click(object sender, EventArgs e)
        {
            if (!isMixMode && _tourView != null && _tourView.CameraInfo.Length > 0)
            {
                if (_selectedPaneIdUriPair.Count > 0)
                {
                    var uniquePaneIdUriPair = RemoveDuplicateCameras(_selectedPaneIdUriPair);
                    foreach (var value in uniquePaneIdUriPair.Values)
                    {
                        string fqdnName;
                        string userName;
                        string password;
                        int cameraNumber;
                        if (ParseMediaUri(value, out fqdnName, out userName, out password, out cameraNumber))
                        {
                            GetCameraIndexByUri(value);
                            GetIPAddressByUri(value);
                            RecorderFactory recorderFactory = new RecorderFactoryClass();
                            RecorderClass recorder = ((IRecorderFactory3)recorderFactory).CreateVideoEdgeNvr(fqdnName, userName, password) as RecorderClass;
                            if (recorder != null)
                            {
                                recorder.GenerateAlarm(cameraNumber);
                                // The temporary COM recorder is released right after the alarm so
                                // each selected camera gets its own short-lived instance.
                                if (Marshal.IsComObject(recorder))
                                    Marshal.FinalReleaseComObject(recorder);
                                recorder = null;
                            }
                        }
                    }
                }
                else
                {
                    // A tour without a selection shows a warning and sends no alarm.
                    MessageBox.Show(Resources.MessageSelectCameraFirst, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    toolStripButtonRetrieveVideo.Checked = false;
                    return;
                }
            }
            else if (DataObject != null && DataObject is VideoCamera)
            {
                var camera = DataObject as IVideoCamera;
                if (_recorder != null) _recorder.GenerateAlarm(camera.Number);
            }

        }

        protected override void toolStripButtonRetrieveVideo_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets a 1x1, 2x2, 3x3 or 4x4 playback layout from mode, with mix mode always 1x1; other
        /// values such as 6 or 10 leave the layout unchanged.
        /// </summary>
        private void MediaPlaybackSetPaneLayout(int mode)
        {
            if (mediaPlayback != null)
            {
                if (isMixMode || mode == 1)
                {
                    mediaPlayback.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"1x1\" Rows=\"1\" Columns=\"1\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /></Layout>");
                }
                else if (mode == 4)
                {
                    mediaPlayback.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"2x2\" Rows=\"2\" Columns=\"2\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" /></Layout>");
                }
                else if (mode == 9)
                {
                    mediaPlayback.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"3x3\" Rows=\"3\" Columns=\"3\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"4\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"5\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"6\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"7\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"8\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"2\" IsMasterPane=\"false\" /></Layout>");
                }
                else if (mode == 16)
                {
                    mediaPlayback.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"4x4\" Rows=\"4\" Columns=\"4\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"3\" IsMasterPane=\"false\" /><Pane Id=\"4\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"5\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"6\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"7\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"3\" IsMasterPane=\"false\" /><Pane Id=\"8\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"9\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"10\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"11\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"3\" IsMasterPane=\"false\" /><Pane Id=\"12\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"13\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"14\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"15\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"3\" IsMasterPane=\"false\" /></Layout>");

                }
            }
        }

        /// <summary>
        /// Sets the live layout for modes 1, 4, 6, 9, 10 and 16, where the mode equals the number
        /// of panes; any other value leaves the current layout.
        /// </summary>
        private void MediaRenderSetPaneLayout(int mode)
        {
            if (mediaRenderControl != null)
            {
                if (mode == 1)
                {
                    mediaRenderControl.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"1x1\" Rows=\"1\" Columns=\"1\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /></Layout>");
                }
                else if (mode == 4)
                {
                    mediaRenderControl.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"2x2\" Rows=\"2\" Columns=\"2\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" /></Layout>");
                }
                else if (mode == 6)
                {
                    // Mode 6 is a 3x3 grid whose pane 0 spans two rows and two columns, leaving
                    // five single panes.
                    mediaRenderControl.SetPaneLayout("<?xml version='1.0' encoding='utf-8' ?><Layout xmlns='urn:VideoLayoutSchema' Name='1x5' Rows='3' Columns='3' AspectRatio='4:3'><Pane Id='0' RowSpan='2' ColumnSpan='2' RowNumber='0' ColumnNumber='0' IsMasterPane='true' /><Pane Id='1' RowSpan='1' ColumnSpan='1' RowNumber='0' ColumnNumber='2' IsMasterPane='false' /><Pane Id='2' RowSpan='1' ColumnSpan='1' RowNumber='1' ColumnNumber='2' IsMasterPane='false' /><Pane Id='3' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='0' IsMasterPane='false' /><Pane Id='4' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='1' IsMasterPane='false' /><Pane Id='5' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='2' IsMasterPane='false' /></Layout>");
                }
                else if (mode == 9)
                {
                    mediaRenderControl.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"3x3\" Rows=\"3\" Columns=\"3\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"4\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"5\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"6\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"7\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"8\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"2\" IsMasterPane=\"false\" /></Layout>");
                }
                else if (mode == 10)
                {
                    // Mode 10 is a 4x4 grid where panes 0 and 1 each span a 2x2 block across the
                    // top half, with eight single panes below.
                    mediaRenderControl.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns='urn:VideoLayoutSchema' Name='2x8' Rows='4' Columns='4' AspectRatio='4:3'><Pane Id='0' RowSpan='2' ColumnSpan='2' RowNumber='0' ColumnNumber='0' IsMasterPane='true' /><Pane Id='1' RowSpan='2' ColumnSpan='2' RowNumber='0' ColumnNumber='2' IsMasterPane='false' /><Pane Id='2' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='0' IsMasterPane='false' /><Pane Id='3' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='1' IsMasterPane='false' /><Pane Id='4' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='2' IsMasterPane='false' /><Pane Id='5' RowSpan='1' ColumnSpan='1' RowNumber='2' ColumnNumber='3' IsMasterPane='false' /><Pane Id='6' RowSpan='1' ColumnSpan='1' RowNumber='3' ColumnNumber='0' IsMasterPane='false' /><Pane Id='7' RowSpan='1' ColumnSpan='1' RowNumber='3' ColumnNumber='1' IsMasterPane='false' /><Pane Id='8' RowSpan='1' ColumnSpan='1' RowNumber='3' ColumnNumber='2' IsMasterPane='false' /><Pane Id='9' RowSpan='1' ColumnSpan='1' RowNumber='3' ColumnNumber='3' IsMasterPane='false' /></Layout>");
                }
                else if (mode == 16)
                {
                    mediaRenderControl.SetPaneLayout("<?xml version=\"1.0\" encoding=\"utf-8\" ?><Layout xmlns=\"urn:VideoLayoutSchema\" Name=\"4x4\" Rows=\"4\" Columns=\"4\" AspectRatio=\"4:3\"><Pane Id=\"0\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"1\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"2\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"3\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"0\" ColumnNumber=\"3\" IsMasterPane=\"false\" /><Pane Id=\"4\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"0\" IsMasterPane=\"true\" /><Pane Id=\"5\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"6\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"7\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"1\" ColumnNumber=\"3\" IsMasterPane=\"false\" /><Pane Id=\"8\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"9\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"10\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"11\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"2\" ColumnNumber=\"3\" IsMasterPane=\"false\" /><Pane Id=\"12\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"0\" IsMasterPane=\"false\" /><Pane Id=\"13\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"1\" IsMasterPane=\"false\" /><Pane Id=\"14\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"2\" IsMasterPane=\"false\" /><Pane Id=\"15\" RowSpan=\"1\" ColumnSpan=\"1\" RowNumber=\"3\" ColumnNumber=\"3\" IsMasterPane=\"false\" /></Layout>");
                }
            }
        }

        /// <summary>
        /// Rebuilds the view: a tour reconnects, reloads its panes through liveControl and
        /// refreshes; an enabled camera reconnects and reloads; a disabled camera or no DataObject
        /// disconnects. Exceptions are logged.
        /// </summary>
        private void Reconnect()
        {
            try
            {
                if (_tourView != null)
                {
                    Connect();
                    liveControl();
                    OnRefresh();
                }
                else if (DataObject != null)
                {
                    IVideoCamera camera = DataObject as IVideoCamera;
                    if (camera.Enabled)
                    {
                        Connect();
                        liveControl();
                    }
                    else
                    {
                        Disconnect();
                    }
                }
                else
                {
                    Disconnect();
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }


        }

        /// <summary>
        /// Releases any previous recorder COM object with FinalReleaseComObject, then creates a new
        /// one from the current host and credentials, so a single instance is held at a time.
        /// </summary>
        private void CreateRecorderObject()
        {
            if (_recorder != null)
            {
                if (Marshal.IsComObject(_recorder))
                    Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }
            RecorderFactory recorderFactory = new RecorderFactoryClass();
            _recorder = ((IRecorderFactory3)recorderFactory).CreateVideoEdgeNvr(videoServerAddress, userName, password) as RecorderClass;
            
        }

        /// <summary>
        /// Like CreateRecorderObject, but the host carries a port: commsPort when set, otherwise
        /// 80, so commsPort 8080 gives "host:8080".
        /// </summary>
        private void CreateRecorderObjectForClipRetrieval()
        {
            if (_recorder != null)
            {
                if (Marshal.IsComObject(_recorder))
                    Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }
            RecorderFactory recorderFactory = new RecorderFactoryClass();
            string serverWithPort = "";
            if (commsPort != 0)
            {
                serverWithPort = videoServerAddress + ":" + commsPort;
            }
            else
            {
                serverWithPort = videoServerAddress + ":" + _defaultCommsPort;
            }
            _recorder = ((IRecorderFactory3)recorderFactory).CreateVideoEdgeNvr(serverWithPort, userName, password) as RecorderClass;

        }

        

        /// <summary>
        /// Builds the URI for a camera number from the current connection fields and renders it on
        /// the given pane.
        /// </summary>
        private void StartLiveVideo(int paneId, int cameraIndex)
        {
            string streamUri = BuildVideoEdgeNvrUri(cameraIndex);
            if (mediaRenderControl != null)
            {
                // A stream already on the pane is stopped first so the pane can take the new URI;
                // failure codes are logged, not thrown.
                MediaResultCode resultCode = mediaRenderControl.MediaStreamStop(paneId);
                if (resultCode != MediaResultCode.Success)
                {
                    VideoEdge4ClientTrace.WriteLine(resultCode.ToString());
                }
                resultCode = mediaRenderControl.MediaStreamRender(paneId, streamUri);
                if (resultCode != MediaResultCode.Success)
                {
                    VideoEdge4ClientTrace.WriteLine(resultCode.ToString());
                }
            }
        }

        /// <summary>
        /// Same stop-then-render sequence as StartLiveVideo, for a URI that is already built.
        /// </summary>
        private void StartMediaStream(int paneId, string streamUri)
        {
            if (mediaRenderControl != null)
            {
                MediaResultCode resultCode = mediaRenderControl.MediaStreamStop(paneId);
                if (resultCode != MediaResultCode.Success)
                {
                    VideoEdge4ClientTrace.WriteLine(resultCode.ToString());
                }
                resultCode = mediaRenderControl.MediaStreamRender(paneId, streamUri);
                if (resultCode != MediaResultCode.Success)
                {
                    VideoEdge4ClientTrace.WriteLine(resultCode.ToString());
                }
            }
        }

        /// <summary>
        /// Stops one pane and logs a failure code instead of throwing.
        /// </summary>
        private void StopMediaStream(int paneId)
        {
            if (mediaRenderControl != null)
            {

                MediaResultCode resultCode = mediaRenderControl.MediaStreamStop(paneId);
                if (resultCode != MediaResultCode.Success)
                {
                    VideoEdge4ClientTrace.WriteLine(resultCode.ToString());
                }
            }
        }

        /// <summary>
        /// Builds the live URI from the connection fields: scheme nvr, user and password, host, an
        /// optional port, then media/&lt;camera&gt;/video/0. Empty fields become angle-bracket
        /// placeholders; port 554 is left out and port 0 becomes a placeholder, so port 8554 and
        /// camera 3 end in ":8554/media/3/video/0".
        /// </summary>
        private string BuildVideoEdgeNvrUri(int cameraIndex)
        {
            string uri = "nvr://";
            if (!string.IsNullOrEmpty(userName))
            {
                uri += userName;
            }
            else
            {
                uri += "<user>";
            }
            if (!string.IsNullOrEmpty(password))
            {
                uri = uri + ":" + password;
            }
            else
            {
                uri += ":<pass>";
            }
            if (!string.IsNullOrEmpty(videoServerAddress))
            {
                uri = uri + "@" + videoServerAddress;
            }
            else
            {
                uri += "@<address>";
            }
            if (mediaPort != 554)
            {
                if (mediaPort != 0)
                {
                    uri = uri + ":" + mediaPort.ToString() + "/";
                }
                else
                {
                    uri += ":<port>/";
                }
            }
            else
            {
                uri += "/";
            }
            uri = uri + "media/" + cameraIndex.ToString() + "/video/0";
            return uri;
        }
        
        /// <summary>
        /// None in edit mode; otherwise camera number and name, recorder name, date, time, PTZ
        /// status, stream id and rectangle.
        /// </summary>
        private OverlayOptions GetOverlayDisplaySettings()
        {
            OverlayOptions overlayOption = OverlayOptions.None;
            if (_isEditMode == false)
            {
                overlayOption = overlayOption | OverlayOptions.ShowCameraNumber | OverlayOptions.ShowCameraName |
                                OverlayOptions.ShowNVRName | OverlayOptions.ShowDate | OverlayOptions.ShowTime |
                                OverlayOptions.ShowPtzStatus | OverlayOptions.ShowStreamId | OverlayOptions.ShowRectangle;
            }
            return overlayOption;
        }

        /// <summary>
        /// Runs when a download finishes: keeps the file and the first camera channel, unhooks the
        /// handlers, clears the search id and hides the progress strip. An export then shows a
        /// completion message and restores buttons; a retrieval calls OnPlay. UI work goes through
        /// Invoke on the control's thread.
        /// </summary>
        private void HandleClipRetrieveCompleteEvent(Recorder recorder, IClipRetrieveCompleteEventArgs args)
        {
            try
            {
                VideoEdge4ClientTrace.WriteLine("File download complete - " + args.FileName);
                VideoEdge4ClientTrace.WriteLine("Camera channels included - " + args.AvailableCameraChannel);
                VideoEdge4ClientTrace.WriteLine("Recorder IP address - " + args.RecorderIp);
                VideoEdge4ClientTrace.WriteLine("Recorder name - " + args.recorderName);
                VideoEdge4ClientTrace.WriteLine("Recorder source ID - " + args.SourceId);
                _filename = args.FileName;
                // The first available channel becomes the stream id; OnPlay sets it again from
                // cameraIndex or the selected panes.
                _streamId = int.Parse(args.AvailableCameraChannel.GetValue(0).ToString());

                UnhookClipRetrieveEventHandlers();
                _currentSearchID = null;
                ShowProgressBar(false);
                if (isExport)
                {
                    MessageBoxDelegate showMessage = VE4MessageBox;
                    base.Invoke(showMessage, Resources.MessageExportCompleted);
                    isExport = false;
                    ControlButtonDelegate retrieveFinishedButtons = delegate {
                        RetrieveExportFinishedButtons();
                    };
                    base.Invoke(retrieveFinishedButtons);
                }
                else
                {
                    PlaybackDelegate playback = OnPlay;
                    base.Invoke(playback);
                }
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
                ControlButtonDelegate downloadFinishedWithExceptionButtons = delegate
                {
                    RetrieveExportFinishedWithExceptionButtons();
                };
                base.Invoke(downloadFinishedWithExceptionButtons);
            }
        }

        /// <summary>
        /// The percentage is cast to int for the progress bar, so 42.7 shows as 42.
        /// </summary>
        private void HandleClipRetrieveProgressEvent(Recorder recorder, IClipRetrieveProgressEventArgs args)
        {
            VideoEdge4ClientTrace.WriteLine("Retrieve Progress Percentage Complete- " + args.PercentageComplete);
            UpdateStatusLabelText(Resources.DownloadingFile);
            SetDownloadProgress(args.PercentageComplete);

        }

        /// <summary>
        /// Maps each listed retrieval error to a message, shows it, hides progress and sets
        /// buttons: an export returns to the normal toolbar, a retrieval to the error state. An
        /// error value not listed leaves the text empty, and the box still appears.
        /// </summary>
        private void HandleClipRetrieveErrorEvent(Recorder recorder, IClipRetrieveErrorEventArgs args)
        {
            //don't show error message if echo is caused by cancel
            if (isCancelling)
            {
                return;
            }
            VideoEdge4ClientTrace.WriteLine("Clip retrieve error message - " + args.ClipRetrievalError.ToString());
            VideoEdge4ClientTrace.WriteLine("Clip retrieve error source ID - " + args.SourceId);
            string errorMessage = string.Empty;
            if (args.ClipRetrievalError == ClipRetrievalError.InvalidPath)
            {
                errorMessage = Resources.MessageRetrievalErrorInvalidStorePath;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.SocketConnectFailed)
            {
                errorMessage = Resources.MessageRetrievalErrorSocketConnectFail;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ExportCreateFailed)
            {
                errorMessage = Resources.MessageRetrievalErrorExportCreateFail;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.OpenSessionFailed)
            {
                errorMessage = Resources.MessageRetrievalErrorOpenSessionFail;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.InvalidMediaUrl)
            {
                errorMessage = Resources.MessageRetrievalErrorInvalidMediaUrl;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ServerProtocolNoMediaError)
            {
                errorMessage = Resources.MessageRetrievalErrorTransferNoMedia;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ServerProtocolError)
            {
                errorMessage = Resources.MessageRetrievalErrorTransferError;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ServerBusy)
            {
                errorMessage = Resources.MessageRetrievalErrorTransferBusy;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ServerDisconnect)
            {
                errorMessage = Resources.MessageRetrievalErrorTransferDisconnect;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.ReceiveCancelled)
            {
                errorMessage = Resources.MessageRetrievalErrorTransferCanceled;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.FileSizeExceeded)
            {
                errorMessage = Resources.MessageRetrievalErrorTransferFileFull;
            }
            if (args.ClipRetrievalError == ClipRetrievalError.DriveSizeExceeded)
            {
                errorMessage = Resources.MessageRetrievalErrorTransferDriveFull;
            }

            MessageBoxDelegate showMessage = VE4MessageBox;
            base.Invoke(showMessage, errorMessage);
            ShowProgressBar(false);
            ControlButtonDelegate clipRetrievalErrorTransfer = delegate
            {
                if (isExport == true)
                {
                    NormalStatusButtonsInOneView();
                    isExport = false;
                }
                else
                {
                    RetrieveHasErrorButtons();
                }
            };
            this.Invoke(clipRetrievalErrorTransfer);
        }
        /// <summary>
        /// Asks for confirmation, with No as the default button, before cancelling the download.
        /// </summary>
        private void toolStripDropDownButtonCancel_Click(object sender, EventArgs e)
        {
            var res = MessageBox.Show(Resources.MessageCancelRetrieve, Resources.VideoEdge4, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.Yes)
            {
                HandleCancelSearch();
            }
        }

        /// <summary>
        /// Shows or hides the download strip through Invoke on the control's thread.
        /// </summary>
        private void ShowProgressBar(bool isShow)
        {
            VisibleProgressBarDelegate visibleProgressBar = VisibleProgressBarValue;
            base.Invoke(visibleProgressBar, statusStripDownload, isShow);
        }

        /// <summary>
        /// Cancels any running download and resets progress, strip and handlers; called before
        /// every new download so each one starts clean, and it leaves isExport false. In journal
        /// view the export button is disabled.
        /// </summary>
        private void HandleCancelSearch()
        {
            //just try to cancel all.
            SetDownloadProgress(0.00);
            CancelSearchVideo();
            ShowProgressBar(false);
            UnhookClipRetrieveEventHandlers();
            if (isExport)
            {
                CancelExportButtons();
            }
            if (isDisplayingRecordedVideo)
            {
                toolStripButtonEmailSnapShot.Enabled = false;
            }
            isExport = false;
        }

        /// <summary>
        /// Cancels only when a search id and a recorder exist; isCancelling wraps the call so error
        /// events it raises are ignored.
        /// </summary>
        private void CancelSearchVideo()
        {
            if (!string.IsNullOrEmpty(_currentSearchID) && _recorder != null)
            {
                isCancelling = true;
                bool cancelResult = _recorder.CancelRetrieveClips(_currentSearchID);
                isCancelling = false;
                VideoEdge4ClientTrace.WriteLine("Cancel search finish , return value is: " + cancelResult);
            }
        }

        /// <summary>
        /// Sets the status text through Invoke and logs failures, including a
        /// TargetInvocationException thrown by the invoked delegate.
        /// </summary>
        private void UpdateStatusLabelText(string text)
        {
            try
            {
                UpdateStatusLabelDelegate _updateStatusLabelText = UpdateStatusLabelValue;
                base.Invoke(_updateStatusLabelText, toolStripStatusLabelProgress, text);
            }
            catch (TargetInvocationException tiexExc)
            {
                VideoEdge4ClientTrace.WriteLine(tiexExc.ToString());
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the bar through Invoke, skipping a missing or disposed bar; failures are logged,
        /// not thrown.
        /// </summary>
        private void SetDownloadProgress(double progress)
        {
            UpdateProgressBarDelegate updateProgressBarDelegate = SetProgressBarValue;
            try
            {
                if ((toolStripProgressBarDownload != null) && (!toolStripProgressBarDownload.IsDisposed))
                {
                    base.Invoke(updateProgressBarDelegate, toolStripProgressBarDownload, (int)progress);
                }
            }
            catch (TargetInvocationException tiexExc)
            {
                VideoEdge4ClientTrace.WriteLine(tiexExc.ToString());
            }

            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }

        }

        

        private void SetProgressBarValue(ToolStripProgressBar bar, int progress)
        {
            bar.Value = progress;
        }

        /// <summary>
        /// The disposed check keeps late events after teardown from touching the strip;
        /// UpdateStatusLabelValue does the same for the label.
        /// </summary>
        private void VisibleProgressBarValue(StatusStrip strip, bool value)
        {
            if (!strip.IsDisposed)
            {
                strip.Visible = value;
            }
        }

        private void UpdateStatusLabelValue(ToolStripStatusLabel label, string value)
        {
            if (!label.IsDisposed)
            {
                label.Text = value;
            }
        }

        /// <summary>
        /// Information box used from worker threads through Invoke.
        /// </summary>
        private void VE4MessageBox(string message)
        {
            MessageBox.Show(message, Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Outside mix mode, writes the grid type recomputed from the camera count back to the
        /// parent's tour, so three cameras set SingleCameraSquare.
        /// </summary>
        private void RemoveTableLayoutpanel()
        {
            if (isMixMode)
            {
                return;
            }
            if (parentVideoViewControl != null)
            {
                ITourView tourView = parentVideoViewControl.DataObject as ITourView;
                VideoGridType viewModeType = GetRightVideoGridType(tourView.VideoGridEnum, _cameras.Count);
                tourView.VideoGridEnum = viewModeType;
            }

        }

        /// <summary>
        /// On first paint hooks the parent form's Activated and Deactivate events for audio; the
        /// flag is set even when no parent form exists yet, and the hooks are then not added later.
        /// </summary>
        private void VideoEdge4VideoCameraViewer_Paint(object sender, PaintEventArgs e)
        {
            if (!this.InitialAudioCheckEvent)
            {
                this.InitialAudioCheckEvent = true;
                if (this.ParentForm != null)
                {
                    ParentForm.Activated += new System.EventHandler(this.ParentForm_Activated);
                    ParentForm.Deactivate += new System.EventHandler(this.ParentForm_Deactivate);
                }
            }
        }

        /// <summary>
        /// Converts a grid type to its pane count: SingleCameraSquare 4, TwoByFive 6, FiveAndFour
        /// 9, TwoByEight 10, NineAndSeven 16, anything else 1.
        /// </summary>
        private int GetModeByVideoGridType(VideoGridType type)
        {
            int mode = 1;
            switch (type)
            {
                case VideoGridType.SingleCameraSquare:
                    mode = 4;
                    break;
                case VideoGridType.TwoByFive:
                    mode = 6;
                    break;
                case VideoGridType.FiveAndFour:
                    mode = 9;
                    break;
                case VideoGridType.TwoByEight:
                    mode = 10;
                    break;
                case VideoGridType.NineAndSeven:
                    mode = 16;
                    break;
            }
            return mode;
            }
        /// <summary>
        /// Picks the grid from the camera count unless the type is TwoByFive or TwoByEight, which
        /// are kept. 2–4 cameras give SingleCameraSquare, 5–6 TwoByFive, 7–9 FiveAndFour, 10
        /// TwoByEight and 11–16 NineAndSeven; 0, 1 or more than 16 keep the given type. Mix mode
        /// gives Unspecified.
        /// </summary>
        private VideoGridType GetRightVideoGridType(VideoGridType type,int count)
        {
            if (isMixMode)
            {
                return VideoGridType.Unspecified;
            }
                //default setting
            else if(type!= VideoGridType.TwoByFive && type!= VideoGridType.TwoByEight)
            {
                if (count > 1 && count < 5)
                {
                    type = VideoGridType.SingleCameraSquare;
                }
                else if (count > 4 && count < 7)
                {
                    type = VideoGridType.TwoByFive;
                }
                else if (count > 6 && count < 10)
                {
                    type = VideoGridType.FiveAndFour;
                }
                else if (count == 10)
                {
                    type = VideoGridType.TwoByEight;
                }
                else if (count > 10 && count < 17)
                {
                    type = VideoGridType.NineAndSeven;
                }
            }

            return type;
        }

        


        /// <summary>
        /// Full single-view toolbar, restored when leaving playback or after an export error.
        /// </summary>
        private void NormalStatusButtonsInOneView()
        {
            toolStripButtonShowText.Enabled = true;
            toolStripButtonRetrieveVideo.Enabled = true;
            toolStripButtonRecordVideo.Enabled = true;
            toolStripButtonRefresh.Enabled = true;
            toolStripButtonEmailSnapShot.Enabled = true;
            toolStripButtonUserPanic.Enabled = true;
        }

        /// <summary>
        /// Buttons after a finished download or export; in journal view the journal playback state
        /// is applied on top.
        /// </summary>
        private void RetrieveExportFinishedButtons()
        {
            toolStripButtonRetrieveVideo.Enabled = true;
            toolStripButtonRefresh.Enabled = true;
            toolStripButtonRecordVideo.Enabled = true;
            toolStripButtonEmailSnapShot.Enabled = true;
            if (isDisplayingRecordedVideo)
            {
                PlaybackRecordInJournalButtons();
            }
        }

        /// <summary>
        /// Same as RetrieveExportFinishedButtons without the journal state, used when the
        /// completion handler fails.
        /// </summary>
        private void RetrieveExportFinishedWithExceptionButtons()
        {
            toolStripButtonRetrieveVideo.Enabled = true;
            toolStripButtonRefresh.Enabled = true;
            toolStripButtonRecordVideo.Enabled = true;
            toolStripButtonEmailSnapShot.Enabled = true;
        }

        /// <summary>
        /// Error state with most actions disabled; retrieval stays available except in journal
        /// view.
        /// </summary>
        private void RetrieveHasErrorButtons()
        {
            if (isDisplayingRecordedVideo)
            {
                //playback video error, retrieve wouldn't allow to enabled
                toolStripButtonRetrieveVideo.Enabled = false;
            }
            else
            {
                toolStripButtonRetrieveVideo.Enabled = true;
            }
            toolStripButtonShowText.Enabled = false;
            toolStripButtonRecordVideo.Enabled = false;
            toolStripButtonRefresh.Enabled = false;
            toolStripButtonEmailSnapShot.Enabled = false;
            toolStripButtonUserPanic.Enabled = false;
        }

        /// <summary>
        /// Re-enables the actions that ExportStartButtons disabled.
        /// </summary>
        private void CancelExportButtons()
        {
                toolStripButtonRetrieveVideo.Enabled = true;
                toolStripButtonRefresh.Enabled = true;
                toolStripButtonRecordVideo.Enabled = true;
                toolStripButtonEmailSnapShot.Enabled = true;
        }

        /// <summary>
        /// During retrieval; the retrieve button stays enabled so it can be unchecked to cancel.
        /// </summary>
        private void RetrieveStartButtons()
        {
            toolStripButtonShowText.Enabled = false;
            toolStripButtonRefresh.Enabled = false;
            toolStripButtonEmailSnapShot.Enabled = false;
            toolStripButtonRecordVideo.Enabled = false;
            toolStripButtonUserPanic.Enabled = false;
        }

        /// <summary>
        /// During export the retrieve button is disabled as well.
        /// </summary>
        private void ExportStartButtons()
        {
            toolStripButtonRetrieveVideo.Enabled = false;
            toolStripButtonRefresh.Enabled = false;
            toolStripButtonRecordVideo.Enabled = false;
            toolStripButtonEmailSnapShot.Enabled = false;
        }

        /// <summary>
        /// Playback keeps export available and disables show-text and refresh.
        /// </summary>
        private void PlaybackStartButtons()
        {
            toolStripButtonShowText.Enabled = false;
            toolStripButtonRefresh.Enabled = false;
            toolStripButtonEmailSnapShot.Enabled = true;
        }

        /// <summary>
        /// Grids with more than one pane disable the single-camera actions.
        /// </summary>
        private void ViewModeLargerOneButtons()
        {
            toolStripButtonEmailSnapShot.Enabled = false;
            toolStripButtonSnapshot.Enabled = false;
            toolStripButtonRefresh.Enabled = false;
            toolStripButtonRecordVideo.Enabled = false;
        }

        /// <summary>
        /// Journal playback leaves export as the one enabled action and unchecks the retrieve
        /// button.
        /// </summary>
        private void PlaybackRecordInJournalButtons()
        {
            toolStripButtonShowText.Enabled = false;
            toolStripButtonRetrieveVideo.Enabled = false;
            toolStripButtonRecordVideo.Enabled = false;
            toolStripButtonEmailSnapShot.Enabled = true;
            toolStripButtonRefresh.Enabled = false;
            toolStripButtonUserPanic.Enabled = false;
            toolStripButtonRetrieveVideo.Checked = false;
        }

        /// <summary>
        /// Resets the retrieve button's icon, tooltip and check state and hides the download strip.
        /// </summary>
        private void CloseTimeSelectionDialog()
        {
            ControlButtonDelegate controlButtonDelegate = delegate
                                                               {
                                                                   toolStripButtonRetrieveVideo.Image = Resources.retrieveVideo;
                                                                   toolStripButtonRetrieveVideo.ToolTipText = Resources.RetrieveRecordedVideo;
                                                                   toolStripButtonRetrieveVideo.Checked = false;
                                                               };
            base.Invoke(controlButtonDelegate);
            ShowProgressBar(false);
        }

        /// <summary>
        /// Creates the placeholder once, filling the control and labelled with the camera's address
        /// and number, then shows either it or the control named videoControlName.
        /// </summary>
        private void ShowVideoUnavaliable(bool show)
        {
            Control unavaliable = this.Controls["VideoUnavaliable"];
            if (unavaliable == null)
            {
                IVideoCamera camera = DataObject as IVideoCamera;
                if (camera != null)
                {
                    unavaliable = new VideoUnavaliable(camera.IPAddress, camera.Number.ToString());
                }
                else
                {
                    unavaliable = new VideoUnavaliable(string.Empty, string.Empty);
                }
                unavaliable.Dock = DockStyle.Fill;
                this.Controls.Add(unavaliable);
            }
            if (this.Controls.IndexOfKey(videoControlName) != -1)
            {
                this.Controls[videoControlName].Visible = !show;
            }
            if (unavaliable != null)
            {
                unavaliable.Visible = show;
            }
        }

        /// <summary>
        /// Teardown: unhooks form and renderer events, releases the recorder COM object, stops live
        /// and playback streams, disposes data objects and child controls and sets the fields to
        /// null. A downloaded journal file is deleted, and a failed delete is only traced.
        /// </summary>
        private void DisposeMediaResource()
        {
            if (ParentForm != null)
            {
                ParentForm.Activated -= ParentForm_Activated;
                ParentForm.Deactivate -= ParentForm_Deactivate;
            }


            if (_recorder != null)
            {
                if (Marshal.IsComObject(_recorder))
                    Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }
            if (mediaRenderControl != null)
            {
                // Handlers are removed before streams stop, so state changes raised while stopping
                // no longer reach this viewer.
                mediaRenderControl.MouseLeftButtonDown -= mediaRenderControl_MouseLeftButtonDown;
                mediaRenderControl.MediaStateChangeEvent -= mediaRenderControl_MediaStateChangeEvent;
                StopAllLiveStream();
                mediaRenderControl.AudioStreamStop();
                mediaRenderControl = null;
            }

            if (mediaPlayback != null)
            {
                StopAllPlaybackStream();
                mediaPlayback.AudioStreamStop();
            }
           
            videoCameraToolStrip = null;

            if (_allPaneIdUriPair != null )
            {
                _allPaneIdUriPair.Clear();
                 _allPaneIdUriPair = null;
            }
            if (_cameras != null)
            {
                // Cameras and servers are disposed as data service objects; null placeholders are
                // skipped.
                foreach (IDataServiceObject camera in _cameras)
                {
                    if (camera != null)
                    {
                        camera.Dispose();
                    }
                }
                _cameras.Clear();
                _cameras = null;
            }

            // Closing and clearing the mutexes makes the change and delete callbacks skip their
            // locking from here on.
            if (_changedMutex != null)
            {
                _changedMutex.Close();
                _changedMutex = null;
            }
            if (_deletedMutex != null)
            {
                _deletedMutex.Close();
                _deletedMutex = null;
            }
            if (_paneIdCameraIndexPair != null)
            {
                _paneIdCameraIndexPair.Clear();
                _paneIdCameraIndexPair = null;
            }
            if (_selectedPaneIdUriPair != null)
            {
                _selectedPaneIdUriPair.Clear();
                _selectedPaneIdUriPair = null;
            }
            if (_servers != null)
            {
                foreach (IDataServiceObject server in _servers)
                {
                    if (server != null)
                    {
                        server.Dispose();
                    }
                }
                _servers.Clear();
                _servers = null;
            }
            if (_tourView != null)
            {
                ((IDataServiceObject)_tourView).Dispose();
                _tourView = null;
            }
            if (buttonCancelRetrieve != null)
            {
                buttonCancelRetrieve.Dispose();
                buttonCancelRetrieve = null;
            }
            if (components != null)
            {
                components.Dispose();
                components = null;
            }
            if (downPTZBtn != null)
            {
                downPTZBtn.Dispose();
                downPTZBtn = null;
            }
            if (elementHost1 != null)
            {
                elementHost1.Dispose();
                elementHost1 = null;
            }
            if (leftPTZBtn != null)
            {
                leftPTZBtn.Dispose();
                leftPTZBtn = null;
            }
            if (patternDropDownBtn != null)
            {
                patternDropDownBtn.Dispose();
                patternDropDownBtn = null;
            }

            // Only a journal download is deleted here; other downloaded files are left in place.
            if (isDisplayingRecordedVideo)
            {
                try
                {
                    if (!string.IsNullOrEmpty(_filename))
                    {
                        File.Delete(_filename);
                        Trace.WriteLine("delete file from " + _filename);
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString() + " ,delete export file failed");
                }

            }
        }

        /// <summary>
        /// Stops all playback panes at once.
        /// </summary>
        private void StopAllPlaybackStream()
        {
            mediaPlayback.PlaybackStop();
        }

        /// <summary>
        /// Stops panes 0 to mode−1 of the live renderer.
        /// </summary>
        private void StopAllLiveStream()
        {
            for (int i = 0; i < mode; i++)
            {
                mediaRenderControl.MediaStreamStop(i);
            }
        }

        /// <summary>
        /// Applies the full overlay set when shown and None when hidden.
        /// </summary>
        private void ShowOSD(bool show)
        {
            if (mediaRenderControl != null)
            {
                OverlayOptions overlayOption = OverlayOptions.None;
                if (show)
                {
                    overlayOption = GetOverlayDisplaySettings();
                }
                mediaRenderControl.SetOverlayProperties(overlayOption);
            }
        }


        /// <summary>
        /// Reports whether the video server is online: for a camera by looking up its server, for a
        /// tour by the first server whose address equals videoServerAddress; it stays true when
        /// neither applies or no server matches. When offline, this message type shows a warning on
        /// the default desktop and sets the error button state.
        /// </summary>
        private bool CheckUnitStatus(UnitStatusMessages msg)
        {
            bool serverStatus = true;
            var camera = DataObject as VideoCamera;
            if (camera != null)
            {
                VideoEdge4VideoServer server = ClientServerConnection.Instance.FindObject(typeof(VideoEdge4VideoServer), camera.ServerID) as VideoEdge4VideoServer;
                if (server == null)
                    serverStatus = false;
                else if (server.Online == false)
                    serverStatus = false;
                else
                    serverStatus = true;
            }
            else if (_tourView != null)
            {
                foreach (var server in _servers)
                {
                    if ((server != null) && server.IPAddress.Equals(videoServerAddress))
                    {
                        serverStatus = server.Online;
                        break;
                    }
                }
            }
            if (!serverStatus)
            {
                switch (msg)
                {
                    case UnitStatusMessages.TransferFileCreateInterruptionMessageBox:
                        MessageBox.Show(Resources.FailedToRetrieveVideo, Resources.Connectionfail, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                        RetrieveHasErrorButtons();
                        break;
                }
            }
            return serverStatus;
        }


        #region Component Designer generated code
        /// <summary>
        /// DisposeMediaResource already disposes components and sets the field to null, so the
        /// check below does nothing after it; exceptions during teardown are logged.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            
            try
            {
                DisposeMediaResource();
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                VideoEdge4ClientTrace.WriteLine(ex.ToString());
            }
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoEdge4VideoCameraViewer));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.statusStripDownload = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelProgress = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBarDownload = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripDropDownButtonCancel = new System.Windows.Forms.ToolStripDropDownButton();
            this.buttonCancelRetrieve = new System.Windows.Forms.Button();
            this.recordedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).BeginInit();
            this.recordedVideoGroupBox.SuspendLayout();
            this.statusStripDownload.SuspendLayout();
            this.SuspendLayout();
            this.toolStripButtonUserPanic = new System.Windows.Forms.ToolStripButton();
            // 
            // toolStripButtonUserPanic
            // 
			resources.ApplyResources(this.toolStripButtonUserPanic, "toolStripButtonUserPanic");
            this.toolStripButtonUserPanic.AutoToolTip = false;
            this.toolStripButtonUserPanic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUserPanic.Margin = new System.Windows.Forms.Padding(1);
            this.toolStripButtonUserPanic.Name = "toolStripButtonUserPanic";
            this.toolStripButtonUserPanic.Image = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.User_alram;
            this.toolStripButtonUserPanic.ToolTipText = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.ToolTipTextUserAlram;
            this.toolStripButtonUserPanic.Click += new System.EventHandler(this.toolStripButtonUserPanic_Click);
            // 
            // recordedPanel
            // 
			resources.ApplyResources(this.recordedPanel, "recordedPanel");
            // 
            // timeRange
            // 
			resources.ApplyResources(this.timeRange, "timeRange");
            // 
            // rate
            // 
			resources.ApplyResources(this.rate, "rate");
            // 
            // playBtn
            // 
			resources.ApplyResources(this.playBtn, "playBtn");
            // 
            // stopBtn
            // 
			resources.ApplyResources(this.stopBtn, "stopBtn");
            // 
            // pauseBtn
            // 
			resources.ApplyResources(this.pauseBtn, "pauseBtn");
            // 
            // recordedVideoTrack
            // 
			resources.ApplyResources(this.recordedVideoTrack, "recordedVideoTrack");
            // 
            // recordedVideoCurrentTime
            // 
			resources.ApplyResources(this.recordedVideoCurrentTime, "recordedVideoCurrentTime");
            // 
            // recordedVideoTotalTime
            // 
			resources.ApplyResources(this.recordedVideoTotalTime, "recordedVideoTotalTime");
            // 
            // rateDropDown
            // 
			resources.ApplyResources(this.rateDropDown, "rateDropDown");
            // 
            // recordedVideoGroupBox
            // 
			this.recordedVideoGroupBox.Controls.Add(this.buttonCancelRetrieve);
			resources.ApplyResources(this.recordedVideoGroupBox, "recordedVideoGroupBox");
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.recordedVideoCurrentTime, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.recordedVideoTotalTime, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.buttonCancelRetrieve, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.recordedVideoTrack, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.rateDropDown, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.pauseBtn, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.stopBtn, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.playBtn, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.rate, 0);
            this.recordedVideoGroupBox.Controls.SetChildIndex(this.timeRange, 0);
            // 
            // elementHost1
            // 
			resources.ApplyResources(this.elementHost1, "elementHost1");
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // statusStripDownload
            // 
			this.statusStripDownload.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelProgress,
            this.toolStripProgressBarDownload,
            this.toolStripDropDownButtonCancel});
			resources.ApplyResources(this.statusStripDownload, "statusStripDownload");
            this.statusStripDownload.Name = "statusStripDownload";
            // 
            // toolStripStatusLabelProgress
            // 
            this.toolStripStatusLabelProgress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelProgress.Name = "toolStripStatusLabelProgress";
			resources.ApplyResources(this.toolStripStatusLabelProgress, "toolStripStatusLabelProgress");
            // 
            // toolStripProgressBarDownload
            // 
            this.toolStripProgressBarDownload.Name = "toolStripProgressBarDownload";
			resources.ApplyResources(this.toolStripProgressBarDownload, "toolStripProgressBarDownload");
            // 
            // toolStripDropDownButtonCancel
            // 
            this.toolStripDropDownButtonCancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			resources.ApplyResources(this.toolStripDropDownButtonCancel, "toolStripDropDownButtonCancel");
            this.toolStripDropDownButtonCancel.Name = "toolStripDropDownButtonCancel";
            this.toolStripDropDownButtonCancel.Click += new System.EventHandler(this.toolStripDropDownButtonCancel_Click);
            // 
            // toolStripButtonRetrieveVideo
            // 
            this.toolStripButtonRetrieveVideo.Click += new System.EventHandler(this.toolStripButtonRetrieveVideo_Click);
            // 
            // VideoEdge4VideoCameraViewer
            // 
			resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStripDownload);
            this.Controls.Add(this.elementHost1);
            this.Name = "VideoEdge4VideoCameraViewer";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VideoEdge4VideoCameraViewer_Paint);
            this.Controls.SetChildIndex(this.elementHost1, 0);
            this.Controls.SetChildIndex(this.statusStripDownload, 0);
            this.Controls.SetChildIndex(this.recordedPanel, 0);
            this.recordedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recordedVideoTrack)).EndInit();
            this.recordedVideoGroupBox.ResumeLayout(false);
            this.recordedVideoGroupBox.PerformLayout();
            this.statusStripDownload.ResumeLayout(false);
            this.statusStripDownload.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Panic button added to the inherited toolbar in the constructor.
        /// </summary>
        private ToolStripButton toolStripButtonUserPanic;
        private IContainer components;

        /// <summary>
        /// Hosts the WPF renderer or the playback control inside the WinForms control.
        /// </summary>
        private ElementHost elementHost1;
        /// <summary>
        /// Download strip with status label, progress bar and cancel button, hidden while no
        /// download runs.
        /// </summary>
        private StatusStrip statusStripDownload;
        private ToolStripProgressBar toolStripProgressBarDownload;
        private Button buttonCancelRetrieve;
        private ToolStripStatusLabel toolStripStatusLabelProgress;
        private ToolStripDropDownButton toolStripDropDownButtonCancel;

        /// <summary>
        /// Wrappers that apply the finished-download button states.
        /// </summary>
        private void UpdateRetrieveExportFinishedButtons()
        {
            RetrieveExportFinishedButtons();
        }

        private void UpdateRetrieveExportFinishedWithExceptionButtons()
        {
            RetrieveExportFinishedWithExceptionButtons();
        }

        /// <summary>
        /// Delegate types used with Control.Invoke and Dispatcher.Invoke to run UI updates on the
        /// owning thread.
        /// </summary>
        private delegate void ControlButtonDelegate();
        private delegate void MessageBoxDelegate(string message);
        private delegate void OnCameraChangedDelegate(IVideoCamera camera);
        private delegate void PlaybackDelegate();
        private delegate void UpdateProgressBarDelegate(ToolStripProgressBar progressBar, int value);
        private delegate void UpdateStatusLabelDelegate(ToolStripStatusLabel label, string value);
        private delegate void VisibleLiveVideoDelegate(ElementHost host, bool value);
        private delegate void VisibleProgressBarDelegate(StatusStrip strip, bool value);
    }
}
