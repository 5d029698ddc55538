// Stand-in for the CrossFire video view framework that the camera viewer derives from and calls: the camera view
// base control (tool strip, recorded-video panel, PTZ buttons, preset and pattern drop-downs, the virtual calls the
// viewer overrides), the video view and tour types, the recorded-time form and the video-unavailable panel.
// Plain Windows Forms controls written from the viewer's calls; the platform itself is not available.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using SoftwareHouse.CrossFire.Common.VideoObjects;

namespace SoftwareHouse.CrossFire.Common.VideoObjectDefinitions
{
    public enum VideoGridType { Unspecified, SingleCameraSquare, TwoByFive, FiveAndFour, TwoByEight, NineAndSeven }
}

namespace SoftwareHouse.CrossFire.Common.VideoObjects
{
    /// <summary>A tour shown in a video view: its cameras (an XML list), its grid and its tour id.</summary>
    public interface ITourView
    {
        string CameraInfo { get; }
        VideoGridType VideoGridEnum { get; set; }
        int TourID { get; }
    }

    public interface IVideoTour
    {
        bool ShowText { get; }
    }

    public class VideoTour : DataServiceObject, IVideoTour
    {
        public bool ShowText { get { return !Equals(this["ShowText"], false); } set { this["ShowText"] = value; } }
    }
}

namespace SoftwareHouse.CrossFire.Client.VideoClientComponents
{
    /// <summary>A PTZ preset of a camera, offered in the preset drop-down.</summary>
    public class SharedPreset : ToolStripMenuItem
    {
        public int Number { get; set; }
    }

    /// <summary>A PTZ pattern of a camera, offered in the pattern drop-down.</summary>
    public class SharedPattern : ToolStripMenuItem
    {
        public int Number { get; set; }
    }

    /// <summary>The view that hosts camera viewers; its data object is the view or tour shown.</summary>
    public class VideoViewView : UserControl
    {
        public bool EditMode { get; set; }
        public object DataObject { get; set; }
    }

    /// <summary>Asks for the start and end of the recorded video.</summary>
    public class VideoRecordedForm : Form
    {
        private readonly DateTimePicker _start = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Location = new Point(60, 10) };
        private readonly DateTimePicker _end = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss", Location = new Point(60, 40) };

        public VideoRecordedForm()
        {
            Text = "Recorded Video";
            Size = new Size(300, 150);
            _start.Value = DateTime.Now.AddMinutes(-5);
            _end.Value = DateTime.Now;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(60, 75) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(140, 75) };
            Controls.AddRange(new Control[] { new Label { Text = "Start:", Location = new Point(8, 13), AutoSize = true }, _start,
                new Label { Text = "End:", Location = new Point(8, 43), AutoSize = true }, _end, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public DateTime StartDateTime { get { return _start.Value; } }
        public DateTime EndDateTime { get { return _end.Value; } }
    }

    /// <summary>Shown in place of the video when the camera's video is unavailable.</summary>
    public class VideoUnavaliable : UserControl
    {
        public VideoUnavaliable(string ipAddress, string cameraNumber)
        {
            Name = "VideoUnavaliable";
            Controls.Add(new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "Video unavailable: camera " + cameraNumber + " at " + ipAddress });
        }
    }

    /// <summary>
    /// The base view of a video camera (or a tour of cameras): the tool strip calls the view's virtual actions,
    /// the recorded-video panel plays retrieved video, and the PTZ controls show for a PTZ camera.
    /// </summary>
    public class VideoCameraViewControl : UserControl
    {
        protected ToolStrip videoCameraToolStrip;
        protected ToolStripButton toolStripButtonShowText, toolStripButtonSnapshot, toolStripButtonRetrieveVideo, toolStripButtonRecordVideo, toolStripButtonRefresh, toolStripButtonEmailSnapShot;
        protected ToolStripDropDownButton presetDropDownBtn, patternDropDownBtn;
        protected Panel recordedPanel;
        protected GroupBox recordedVideoGroupBox;
        protected Label timeRange, rate, recordedVideoCurrentTime, recordedVideoTotalTime;
        protected Button playBtn, stopBtn, pauseBtn, upPTZBtn, downPTZBtn, leftPTZBtn, rightPTZBtn;
        protected TrackBar recordedVideoTrack;
        protected ComboBox rateDropDown;
        protected IVideoServer videoServer;

        /// <summary>The name of the control that shows the video; hidden while the video is unavailable.</summary>
        protected string videoControlName = "elementHost1";

        private readonly StatusStrip _statusBar = new StatusStrip { Visible = false };
        private readonly FlowLayoutPanel _ptzPanel = new FlowLayoutPanel { Dock = DockStyle.Right, Width = 40, FlowDirection = FlowDirection.TopDown, Visible = false };
        private DataServiceObject _dataObject;

        public VideoCameraViewControl()
        {
            toolStripButtonShowText = ToolButton("Show Text", (s, e) => ShowOverlay(!toolStripButtonShowText.Checked));
            toolStripButtonSnapshot = ToolButton("Snapshot", (s, e) => OnSnapshot());
            toolStripButtonRetrieveVideo = ToolButton("Retrieve Video", null);
            toolStripButtonRetrieveVideo.CheckOnClick = true;
            toolStripButtonRetrieveVideo.CheckedChanged += (s, e) => toolStripButtonRetrieveVideo_CheckedChanged(s, e);
            toolStripButtonRecordVideo = ToolButton("Recorded Video", (s, e) => OnRecorded());
            toolStripButtonRefresh = ToolButton("Refresh", (s, e) => OnRefresh());
            toolStripButtonEmailSnapShot = ToolButton("Export", (s, e) => OnEmailSnapShot());
            presetDropDownBtn = new ToolStripDropDownButton("Presets") { Visible = false };
            patternDropDownBtn = new ToolStripDropDownButton("Patterns") { Visible = false };
            videoCameraToolStrip = new ToolStrip(toolStripButtonShowText, toolStripButtonSnapshot, toolStripButtonRetrieveVideo,
                toolStripButtonRecordVideo, toolStripButtonRefresh, toolStripButtonEmailSnapShot, presetDropDownBtn, patternDropDownBtn);

            recordedPanel = new Panel { Dock = DockStyle.Bottom, Height = 80, Visible = false };
            recordedVideoGroupBox = new GroupBox { Dock = DockStyle.Fill, Text = "Recorded Video" };
            timeRange = new Label { Location = new Point(8, 18), AutoSize = true };
            rate = new Label { Text = "Rate:", Location = new Point(300, 18), AutoSize = true };
            rateDropDown = new ComboBox { Location = new Point(340, 14), Width = 60, DropDownStyle = ComboBoxStyle.DropDownList };
            rateDropDown.Items.AddRange(new object[] { "0.5", "1", "2", "4" });
            rateDropDown.SelectedIndexChanged += (s, e) => OnRateChanged(double.Parse((string)rateDropDown.SelectedItem, System.Globalization.CultureInfo.InvariantCulture));
            playBtn = PanelButton("Play", 8, (s, e) => OnPlay());
            stopBtn = PanelButton("Stop", 88, (s, e) => OnStop());
            pauseBtn = PanelButton("Pause", 168, (s, e) => OnPause());
            recordedVideoTrack = new TrackBar { Location = new Point(250, 44), Width = 150, TickStyle = TickStyle.None };
            recordedVideoCurrentTime = new Label { Location = new Point(410, 44), AutoSize = true };
            recordedVideoTotalTime = new Label { Location = new Point(410, 60), AutoSize = true };
            recordedVideoGroupBox.Controls.AddRange(new Control[] { timeRange, rate, rateDropDown, playBtn, stopBtn, pauseBtn, recordedVideoTrack, recordedVideoCurrentTime, recordedVideoTotalTime });
            recordedPanel.Controls.Add(recordedVideoGroupBox);

            upPTZBtn = new Button { Text = "^", Size = new Size(32, 32) };
            downPTZBtn = new Button { Text = "v", Size = new Size(32, 32) };
            leftPTZBtn = new Button { Text = "<", Size = new Size(32, 32) };
            rightPTZBtn = new Button { Text = ">", Size = new Size(32, 32) };
            _ptzPanel.Controls.AddRange(new Control[] { upPTZBtn, downPTZBtn, leftPTZBtn, rightPTZBtn });

            Controls.AddRange(new Control[] { _ptzPanel, recordedPanel, _statusBar, videoCameraToolStrip });
        }

        /// <summary>The camera shown; setting it finds the camera's video server.</summary>
        public DataServiceObject DataObject
        {
            get
            {
                return _dataObject;
            }

            set
            {
                _dataObject = value;
                VideoCamera camera = value as VideoCamera;
                videoServer = camera == null ? null : ClientServerConnection.Instance.FindObject(typeof(VideoServer), camera.ServerID, false) as IVideoServer;
            }
        }

        /// <summary>The tour shown, when the view shows a tour rather than one camera.</summary>
        public ITourView TourView { get; set; }

        public virtual void OnLive() { }

        public virtual void OnControlActivatedChanged(bool activated) { }

        public virtual void OnResize() { }

        /// <summary>Shows or hides the text overlay; the Show Text button follows.</summary>
        public virtual void ShowOverlay(bool show)
        {
            toolStripButtonShowText.Checked = show;
        }

        protected virtual void liveControl() { }

        /// <summary>The view is connected: its actions are offered.</summary>
        protected virtual void Connect()
        {
            foreach (ToolStripItem item in videoCameraToolStrip.Items) item.Enabled = true;
        }

        /// <summary>The view is disconnected: only Refresh is offered.</summary>
        protected virtual void Disconnect()
        {
            foreach (ToolStripItem item in videoCameraToolStrip.Items) item.Enabled = item == toolStripButtonRefresh;
        }

        /// <summary>Reconnects the view: disconnect, reload the cameras, connect.</summary>
        protected virtual void OnRefresh()
        {
            Disconnect();
            liveControl();
            Connect();
        }

        protected virtual void OnRecorded() { }

        protected virtual void OnSnapshot() { }

        protected virtual string OnEmailSnapShot() { return string.Empty; }

        /// <summary>Shows the recorded video of a time range (as from a journal entry).</summary>
        protected virtual void OnRetrieveVideo(DateTime startDateTime, DateTime endDateTime) { }

        protected virtual void OnRateChanged(double rate) { }

        protected virtual void OnPlay() { }

        protected virtual void OnStop() { }

        protected virtual void OnPause() { }

        protected virtual void toolStripButtonRetrieveVideo_CheckedChanged(object sender, EventArgs e)
        {
            recordedPanel.Visible = toolStripButtonRetrieveVideo.Checked;
        }

        protected void ShowPTZControl(bool show)
        {
            _ptzPanel.Visible = show;
            presetDropDownBtn.Visible = show || presetDropDownBtn.DropDown.Items.Count > 0;
        }

        protected void ShowPatterns(bool show)
        {
            patternDropDownBtn.Visible = show;
        }

        protected void ShowStatusBar(bool show)
        {
            _statusBar.Visible = show;
        }

        /// <summary>The camera's PTZ presets (its "Presets" property), or null.</summary>
        protected IList<SharedPreset> LoadPresets()
        {
            return DataObject == null ? null : DataObject["Presets"] as IList<SharedPreset>;
        }

        /// <summary>The camera's PTZ patterns (its "Patterns" property), or null.</summary>
        protected IList<SharedPattern> LoadPatterns()
        {
            return DataObject == null ? null : DataObject["Patterns"] as IList<SharedPattern>;
        }

        private ToolStripButton ToolButton(string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text) { DisplayStyle = ToolStripItemDisplayStyle.Text };
            if (click != null) button.Click += click;
            return button;
        }

        private static Button PanelButton(string text, int x, EventHandler click)
        {
            Button button = new Button { Text = text, Location = new Point(x, 44), Width = 75 };
            button.Click += click;
            return button;
        }
    }
}
