// Stand-in for the VideoEdge recorder SDK (AmericanDynamics.Sdk): the recorder factory and the VideoEdge NVR
// recorder (camera list and info, clip retrieval with its events, user alarm). Behind it stands a plain NVR
// stand-in: the NVRs, their credentials and cameras come from the XML file that the environment variable
// VIDEOEDGE_NVR_FILE names (see NvrStandIn). An unknown address or wrong credentials answer with a failing code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using AmericanDynamics.Sdk.Recorders;

namespace AmericanDynamics.Sdk
{
    public enum ResultCode
    {
        Result_OK = 0,
        Result_Fail = 1,
        Result_LoginFailed = 2,
        Result_InvalidCamera = 3,
    }

    public enum ClipRetrievalError
    {
        None,
        InvalidPath,
        SocketConnectFailed,
        ExportCreateFailed,
        OpenSessionFailed,
        InvalidMediaUrl,
        ServerProtocolNoMediaError,
        ServerProtocolError,
        ServerBusy,
        ServerDisconnect,
        ReceiveCancelled,
        FileSizeExceeded,
        DriveSizeExceeded,
    }

    public interface ICameraInfo
    {
        int Index { get; }
        string Name { get; }
        bool IsControlable { get; }
    }

    public interface IRecorderFactory3
    {
        Recorder CreateVideoEdgeNvr(string address, string userName, string password, int port);
        Recorder CreateVideoEdgeNvr(string address, string userName, string password);
    }

    /// <summary>Creates recorder sessions; the VideoEdge NVR session answers from the NVR stand-in.</summary>
    public class RecorderFactory : IRecorderFactory3
    {
        public Recorder CreateVideoEdgeNvr(string address, string userName, string password, int port)
        {
            // The port is ignored in this stub: the session looks up the NVR by address alone, and
            // FindNvr drops any ":port" suffix. The SDK, by contrast, connects on the port it is
            // given.
            return new RecorderClass(address, userName, password);
        }

        public Recorder CreateVideoEdgeNvr(string address, string userName, string password)
        {
            return new RecorderClass(address, userName, password);
        }
    }

    public class RecorderFactoryClass : RecorderFactory
    {
    }

    public class RetrieveClipArgsClass
    {
        public int[] CameraIndices { get; set; }
        public bool GetAudio { get; set; }
        public DateTime UtcStartTime { get; set; }
        public DateTime UtcEndTime { get; set; }
        public string Format { get; set; }
    }

    public interface IClipRetrieveCompleteEventArgs
    {
        string FileName { get; }
        Array AvailableCameraChannel { get; }
        string RecorderIp { get; }
        string recorderName { get; }
        string SourceId { get; }
    }

    public interface IClipRetrieveProgressEventArgs
    {
        double PercentageComplete { get; }
        string SourceId { get; }
    }

    public interface IClipRetrieveErrorEventArgs
    {
        ClipRetrievalError ClipRetrievalError { get; }
        string SourceId { get; }
    }

    internal sealed class ClipRetrieveEventArgs : IClipRetrieveCompleteEventArgs, IClipRetrieveProgressEventArgs, IClipRetrieveErrorEventArgs
    {
        public string FileName { get; set; }
        public Array AvailableCameraChannel { get; set; }
        public string RecorderIp { get; set; }
        public string recorderName { get; set; }
        public string SourceId { get; set; }
        public double PercentageComplete { get; set; }
        public ClipRetrievalError ClipRetrievalError { get; set; }
    }

    /// <summary>The plain NVR stand-in: the NVRs listed in the file named by VIDEOEDGE_NVR_FILE.</summary>
    /// <example>
    /// &lt;Nvrs&gt;&lt;Nvr Address="127.0.0.1" Name="Lobby NVR" User="admin" Password="secret"&gt;
    /// &lt;Camera Index="1" Name="Entrance" Ptz="true" /&gt;&lt;/Nvr&gt;&lt;/Nvrs&gt;
    /// </example>
    internal static class NvrStandIn
    {
        public const string FileVariable = "VIDEOEDGE_NVR_FILE";

        /// <summary>The NVR at the address (a ":port" suffix aside), or null when the file does not list it.</summary>
        public static XElement FindNvr(string address)
        {
            string path = Environment.GetEnvironmentVariable(FileVariable);
            if (String.IsNullOrEmpty(path) || !File.Exists(path) || String.IsNullOrEmpty(address)) return null;
            string host = address.Split(':')[0];
            return XDocument.Load(path).Root.Elements("Nvr").FirstOrDefault(n => (string)n.Attribute("Address") == host);
        }
    }
}

namespace AmericanDynamics.Sdk.Recorders
{
    public delegate void ClipRetrieveCompleteEventHandler(Recorder recorder, IClipRetrieveCompleteEventArgs args);

    public delegate void ClipRetrieveProgressEventHandler(Recorder recorder, IClipRetrieveProgressEventArgs args);

    public delegate void ClipRetrieveErrorEventHandler(Recorder recorder, IClipRetrieveErrorEventArgs args);

    public interface Recorder
    {
        ResultCode GetCameraList(out Array cameraList);
        ResultCode GetCamera(int cameraIndex, out ICameraInfo cameraInfo);
    }

    /// <summary>A VideoEdge NVR session with the address and credentials it was created with.</summary>
    public class RecorderClass : Recorder
    {
        private readonly string _address;
        private readonly string _userName;
        private readonly string _password;
        private readonly HashSet<string> _cancelledSearches = new HashSet<string>();
        private readonly HashSet<string> _activeSearches = new HashSet<string>();

        internal RecorderClass(string address, string userName, string password)
        {
            _address = address;
            _userName = userName;
            _password = password;
        }

        public event ClipRetrieveCompleteEventHandler ClipRetrieveComplete;

        public event ClipRetrieveProgressEventHandler ClipRetrieveProgress;

        public event ClipRetrieveErrorEventHandler ClipRetrieveError;

        public ResultCode GetCameraList(out Array cameraList)
        {
            cameraList = null;
            ResultCode login;
            XElement nvr = Login(out login);
            if (nvr == null) return login;
            cameraList = Cameras(nvr).Select(c => c.Index).ToArray();
            return ResultCode.Result_OK;
        }

        public ResultCode GetCamera(int cameraIndex, out ICameraInfo cameraInfo)
        {
            cameraInfo = null;
            ResultCode login;
            XElement nvr = Login(out login);
            if (nvr == null) return login;
            cameraInfo = Cameras(nvr).FirstOrDefault(c => c.Index == cameraIndex);
            return cameraInfo == null ? ResultCode.Result_InvalidCamera : ResultCode.Result_OK;
        }

        /// <summary>Raises a user alarm on the camera.</summary>
        public ResultCode GenerateAlarm(int cameraIndex)
        {
            ICameraInfo camera;
            // In this stub no alarm is raised. The call only checks the login and that the camera
            // is listed, and returns that result; in the SDK, the NVR raises the alarm.
            return GetCamera(cameraIndex, out camera);
        }

        /// <summary>Retrieves the cameras' clips into a temporary file; returns the search id.</summary>
        public string RetrieveClips(RetrieveClipArgsClass args)
        {
            return RetrieveClips(args, Path.Combine(Path.GetTempPath(), "VideoEdgeClip-" + Guid.NewGuid().ToString("N") + "." + args.Format));
        }

        /// <summary>
        /// Retrieves the cameras' clips into the file in the background: progress, then completion, or an error.
        /// </summary>
        public string RetrieveClips(RetrieveClipArgsClass args, string fileName)
        {
            string searchId = Guid.NewGuid().ToString("N");
            lock (_activeSearches) _activeSearches.Add(searchId);
            new Thread(() => Retrieve(searchId, args, fileName)) { IsBackground = true }.Start();
            return searchId;
        }

        public bool CancelRetrieveClips(string searchId)
        {
            lock (_activeSearches)
            {
                if (!_activeSearches.Contains(searchId)) return false;
                _cancelledSearches.Add(searchId);
                return true;
            }
        }

        private void Retrieve(string searchId, RetrieveClipArgsClass args, string fileName)
        {
            var result = new ClipRetrieveEventArgs { SourceId = searchId, FileName = fileName, RecorderIp = _address };
            ResultCode login;
            XElement nvr = Login(out login);
            if (nvr == null)
            {
                result.ClipRetrievalError = ClipRetrievalError.OpenSessionFailed;
            }
            else if (args.CameraIndices == null || args.CameraIndices.Length == 0
                || args.CameraIndices.Except(Cameras(nvr).Select(c => c.Index)).Any() || args.UtcEndTime < args.UtcStartTime)
            {
                result.ClipRetrievalError = ClipRetrievalError.InvalidMediaUrl;
            }
            else
            {
                result.recorderName = (string)nvr.Attribute("Name") ?? _address;
                for (int percent = 0; percent <= 100 && !IsCancelled(searchId); percent += 25)
                {
                    result.PercentageComplete = percent;
                    if (ClipRetrieveProgress != null) ClipRetrieveProgress(this, result);
                    Thread.Sleep(20);
                }

                result.ClipRetrievalError = IsCancelled(searchId) ? ClipRetrievalError.ReceiveCancelled : WriteClip(args, fileName);
            }

            lock (_activeSearches)
            {
                _activeSearches.Remove(searchId);
                _cancelledSearches.Remove(searchId);
            }

            if (result.ClipRetrievalError != ClipRetrievalError.None)
            {
                if (ClipRetrieveError != null) ClipRetrieveError(this, result);
                return;
            }

            result.AvailableCameraChannel = args.CameraIndices.ToArray();
            if (ClipRetrieveComplete != null) ClipRetrieveComplete(this, result);
        }

        /// <summary>Writes the clip file: the cameras and the time range that the NVR recorded.</summary>
        private static ClipRetrievalError WriteClip(RetrieveClipArgsClass args, string fileName)
        {
            try
            {
                // The clip file gets one line of text describing the request, not recorded video
                // as the SDK writes. A file written here is therefore not playable media.
                File.WriteAllText(fileName, String.Format(CultureInfo.InvariantCulture, "cameras={0};start={1:o};end={2:o};audio={3}",
                    String.Join(",", args.CameraIndices), args.UtcStartTime, args.UtcEndTime, args.GetAudio));
                return ClipRetrievalError.None;
            }
            catch (DirectoryNotFoundException)
            {
                return ClipRetrievalError.InvalidPath;
            }
            catch (IOException)
            {
                return ClipRetrievalError.ExportCreateFailed;
            }
            catch (UnauthorizedAccessException)
            {
                return ClipRetrievalError.ExportCreateFailed;
            }
        }

        private bool IsCancelled(string searchId)
        {
            lock (_activeSearches) return _cancelledSearches.Contains(searchId);
        }

        private XElement Login(out ResultCode result)
        {
            XElement nvr = NvrStandIn.FindNvr(_address);
            if (nvr == null)
            {
                result = ResultCode.Result_Fail;
                return null;
            }

            if ((string)nvr.Attribute("User") != _userName || (string)nvr.Attribute("Password") != _password)
            {
                result = ResultCode.Result_LoginFailed;
                return null;
            }

            result = ResultCode.Result_OK;
            return nvr;
        }

        private static List<CameraInfo> Cameras(XElement nvr)
        {
            return nvr.Elements("Camera").Select(c => new CameraInfo
            {
                Index = (int)c.Attribute("Index"),
                Name = (string)c.Attribute("Name"),
                IsControlable = (bool?)c.Attribute("Ptz") ?? false,
            }).ToList();
        }

        private sealed class CameraInfo : ICameraInfo
        {
            public int Index { get; set; }
            public string Name { get; set; }
            public bool IsControlable { get; set; }
        }
    }
}
