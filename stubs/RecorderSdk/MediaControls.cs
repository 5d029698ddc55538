// Stand-in for the recorder SDK's WPF media controls (AmericanDynamics.Sdk.ControlsLib): the live renderer and the
// playback control. A plain stand-in for a video renderer: it keeps the pane layout, the stream or clip of each
// pane, overlay and audio state, reports state changes, and shows each pane's source as text instead of video.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using AmericanDynamics.Sdk.ControlsLib.Common;

namespace AmericanDynamics.Sdk.ControlsLib.Common
{
    public enum MediaResultCode
    {
        Success = 0,
        InvalidLayout = 1,
        InvalidPane = 2,
        InvalidUri = 3,
        NotStreaming = 4,
        FileNotFound = 5,
    }

    public enum MediaPaneState { Idle, Playing, Paused, Stopped, Ended }

    [Flags]
    public enum OverlayOptions
    {
        None = 0,
        ShowCameraNumber = 1,
        ShowCameraName = 2,
        ShowNVRName = 4,
        ShowDate = 8,
        ShowTime = 16,
        ShowDateTime = 32,
        ShowPtzStatus = 64,
        ShowStreamId = 128,
        ShowRectangle = 256,
        SnapshotSaved = 512,
    }

    public enum AudioState { Stopped, Playing, Paused }

    public class MediaStateChangeEventArgs : EventArgs
    {
        public MediaStateChangeEventArgs(int paneId, MediaPaneState paneState)
        {
            PaneId = paneId;
            PaneState = paneState;
        }

        public int PaneId { get; private set; }

        public MediaPaneState PaneState { get; private set; }
    }
}

namespace AmericanDynamics.Sdk.ControlsLib.UserControls
{
    /// <summary>Panes laid out from a VideoLayoutSchema layout, each showing the source it plays.</summary>
    public abstract class MediaPaneControl : UserControl
    {
        private static readonly XNamespace LayoutSchema = "urn:VideoLayoutSchema";
        private readonly Grid _grid = new Grid();
        private readonly Dictionary<int, TextBlock> _panes = new Dictionary<int, TextBlock>();
        private readonly Dictionary<int, string> _sources = new Dictionary<int, string>();

        protected MediaPaneControl()
        {
            Content = _grid;
        }

        public event EventHandler<MediaStateChangeEventArgs> MediaStateChangeEvent;

        public OverlayOptions Overlay { get; private set; }

        public AudioState Audio { get; private set; }

        public IDictionary<int, string> Sources { get { return _sources; } }

        public MediaResultCode SetPaneLayout(string layoutXml)
        {
            XElement layout;
            try
            {
                layout = XElement.Parse(layoutXml);
            }
            catch (System.Xml.XmlException)
            {
                return MediaResultCode.InvalidLayout;
            }

            StreamingRemoveAllPanes();
            for (int i = 0; i < (int)layout.Attribute("Rows"); i++) _grid.RowDefinitions.Add(new RowDefinition());
            for (int i = 0; i < (int)layout.Attribute("Columns"); i++) _grid.ColumnDefinitions.Add(new ColumnDefinition());
            foreach (XElement pane in layout.Elements(LayoutSchema + "Pane"))
            {
                var view = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(1) };
                Grid.SetRow(view, (int)pane.Attribute("RowNumber"));
                Grid.SetColumn(view, (int)pane.Attribute("ColumnNumber"));
                Grid.SetRowSpan(view, (int)pane.Attribute("RowSpan"));
                Grid.SetColumnSpan(view, (int)pane.Attribute("ColumnSpan"));
                _grid.Children.Add(view);
                _panes[(int)pane.Attribute("Id")] = view;
            }

            return MediaResultCode.Success;
        }

        /// <summary>Stops every pane's source and removes the panes.</summary>
        public void StreamingRemoveAllPanes()
        {
            foreach (int paneId in _sources.Keys.ToList()) StopPane(paneId);
            _panes.Clear();
            _grid.Children.Clear();
            _grid.RowDefinitions.Clear();
            _grid.ColumnDefinitions.Clear();
        }

        public void SetOverlayProperties(OverlayOptions options)
        {
            Overlay = options;
        }

        public void AudioStreamPlay() { Audio = AudioState.Playing; }

        public void AudioStreamPause() { Audio = AudioState.Paused; }

        public void AudioStreamStop() { Audio = AudioState.Stopped; }

        /// <summary>The pane under a point given in screen coordinates.</summary>
        public MediaResultCode GetPaneIdFromPoint(Point screenPoint, out int paneId)
        {
            Point point = PointFromScreen(screenPoint);
            paneId = -1;
            foreach (KeyValuePair<int, TextBlock> pane in _panes)
            {
                Rect bounds = new Rect(pane.Value.TranslatePoint(new Point(0, 0), this), pane.Value.RenderSize);
                if (bounds.Contains(point))
                {
                    paneId = pane.Key;
                    return MediaResultCode.Success;
                }
            }

            return MediaResultCode.InvalidPane;
        }

        protected MediaResultCode PlayPane(int paneId, string source)
        {
            TextBlock view;
            if (!_panes.TryGetValue(paneId, out view)) return MediaResultCode.InvalidPane;
            _sources[paneId] = source;
            view.Text = source;
            RaiseState(paneId, MediaPaneState.Playing);
            return MediaResultCode.Success;
        }

        protected MediaResultCode StopPane(int paneId)
        {
            if (!_sources.Remove(paneId)) return _panes.ContainsKey(paneId) ? MediaResultCode.NotStreaming : MediaResultCode.InvalidPane;
            _panes[paneId].Text = String.Empty;
            RaiseState(paneId, MediaPaneState.Stopped);
            return MediaResultCode.Success;
        }

        private void RaiseState(int paneId, MediaPaneState state)
        {
            EventHandler<MediaStateChangeEventArgs> handler = MediaStateChangeEvent;
            if (handler != null) handler(this, new MediaStateChangeEventArgs(paneId, state));
        }
    }

    /// <summary>Renders live NVR streams (nvr:// or wnvr:// media addresses) in its panes.</summary>
    public class MediaRenderer : MediaPaneControl
    {
        public MediaResultCode MediaStreamRender(int paneId, string streamUri)
        {
            Uri uri;
            // Only the address being absolute is checked here. The scheme is not checked and no
            // stream is opened, so any absolute URI for a known pane reports Success, unlike the
            // SDK renderer, which connects to the stream.
            if (!Uri.TryCreate(streamUri, UriKind.Absolute, out uri)) return MediaResultCode.InvalidUri;
            return PlayPane(paneId, streamUri);
        }

        public MediaResultCode MediaStreamStop(int paneId)
        {
            return StopPane(paneId);
        }
    }

    /// <summary>Plays one camera's stream of a retrieved clip file in a pane.</summary>
    public class MediaPlayback : MediaPaneControl
    {
        public MediaResultCode MediaStreamPlayback(int paneId, int streamId, string fileName)
        {
            // Only the file's existence is checked here. Neither its content nor the stream id is
            // read, so any existing file plays, unlike the SDK player, which decodes the clip.
            if (!File.Exists(fileName)) return MediaResultCode.FileNotFound;
            return PlayPane(paneId, fileName + "#" + streamId);
        }

        public void PlaybackStop()
        {
            foreach (int paneId in Sources.Keys.ToList()) StopPane(paneId);
        }
    }
}
