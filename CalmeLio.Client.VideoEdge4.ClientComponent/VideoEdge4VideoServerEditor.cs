/*
 * Editor control for a VideoEdge recorder's video server record: it sets up the alarm trigger tab,
 * keeps the record's camera children in step with the recorder, opens the recorder's web page and
 * checks the IP address on save. IsUnitPresent fills the shared address, user, password and port
 * fields, and CreateRecorderObject reads them when it connects. Camera import therefore depends on
 * IsUnitPresent having run first; otherwise the fields still hold their initial empty or zero
 * values. Saving and IsUnitPresent share the isSaveAndNew flag, which keeps the import button
 * disabled for one pass after a save-and-new.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Globalization;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using SoftwareHouse.CrossFire.Client.VideoActions;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using SoftwareHouse.CrossFire.Common.ClientInterfaceLayer;
using SoftwareHouse.CrossFire.Common.Core;
using CalmeLio.Common.VideoEdge4.Objects;
using AmericanDynamics.Sdk;
using System.Runtime.InteropServices;
using AmericanDynamics.Sdk.Recorders;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;

namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    public partial class VideoEdge4VideoServerEditor : VideoServerEditControl, IClientComponentControlBuilder, IClientComponentControlEvents
    {
        /// <summary>
        /// Set from DataObject each time the import button is clicked; the reconciliation code
        /// reads the camera container through it.
        /// </summary>
        CalmeLio.Common.VideoEdge4.Objects.INVR4VideoServer _videoEdge4VideoServer;
        /// <summary>
        /// These four connection values are overwritten on every IsUnitPresent call, from the
        /// stored object or from the text boxes.
        /// </summary>
        string videoServerIP = string.Empty;
        string userName = string.Empty;
        string password = string.Empty;
        int adminPort = 0;
        /// <summary>
        /// Holds at most one SDK recorder: CreateRecorderObject releases the previous COM object
        /// before replacing it, and Dispose releases the last one.
        /// </summary>
        private RecorderClass _recorder;
        /// <summary>
        /// Created on the first Load only, so a later Load does not add a second trigger grid to
        /// the alarm tab.
        /// </summary>
        private SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl triggers = null;
        /// <summary>
        /// Never reassigned in this class; it is passed unchanged as the where clause of the camera
        /// action constraint.
        /// </summary>
        private string _triggerWhereClause = string.Empty;
        /// <summary>
        /// Set by Saving on save-and-new, read once by IsUnitPresent and reset in its finally
        /// block.
        /// </summary>
        private bool isSaveAndNew = false;
        private Button openConfigBtn;
        /// <summary>
        /// Returns a new one-item list on each read, so callers can change it without touching
        /// later reads.
        /// </summary>
        protected List<String> ValidAlarms // Restrict Trigger actions to the VideoServerAlarm property
        {
            get { return new List<String>(new String[] { "VideoServerAlarm", }); }
        }

        public VideoEdge4VideoServerEditor()
        {
            InitializeComponent();
            // Runs after InitializeComponent because protocolLabel only exists once the designer
            // code has created it.
            protocolLabel.Text = global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.VideoEdge4;
        }


        private void VideoEdge4VideoServerEditor_Load(object sender, EventArgs e)
        {
            // Removes the inherited alarms page so the only alarm tab is tabPageAlarm, which hosts
            // the trigger grid built below.
            videoServerTabControl.Controls.Remove(alarmsPage);

            if (triggers == null)
            {
                triggers = new SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.ActionControl();
                triggers.Dock = DockStyle.Fill;
                triggers.ActionFilterType = SoftwareHouse.CrossFire.Common.Actions.ActionFilterTypes.All;
                triggers.EnablePropertyValueColumns = true;
                triggers.EnableScheduleColumn = true;
                triggers.Resettable = false;
                // Binds the grid to the object being edited when the control first loads.
                triggers.DataObject = DataObject;
                triggers.ValidProperties = ValidAlarms;   // Restrict Trigger actions to a specific property (as configured below)

                // Adds an Action constraint
                // Constraint addition to restrict the VideoCameraAction(s) only on the camera type 
                triggers.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.Actions.ActivateEvent), true, null, new object[0], false);
                // The camera action constraint takes the where clause and true as its last
                // argument, while the event action constraint gets null and false.
                triggers.AddActionConstraint(typeof(SoftwareHouse.CrossFire.Client.VideoActions.VideoCameraAction), true, _triggerWhereClause, new object[0], true);

                tabPageAlarm.Controls.Add(triggers);
            }

            // Set the control to be initially read/write
            remotePortNUpdn.Enabled = true;
            livePortNUpdn.Enabled = true;

            // The following controls are available in a non-editable form, as is shown in the VideoEdge tool.
            domainTxtBox.Enabled = false;
            commFailDelayNumUpDn.Enabled = false;
            recordRateComboBox.Enabled = false;
            adjustFrameRateChkBox.Enabled = false; 
            timeSyncCheckBox.Enabled = false;
            hhNumericUpDown.Enabled = false;
            mmNumericUpDown.Enabled = false;
            ssNumericUpDown.Enabled = false;
            importCameraBtn1.Enabled = false;

            // Switch between edit only or read/write if this is an existing Unit
            if (DataObject != null && DataObject.State != SoftwareHouse.CrossFire.Common.DataServiceLayer.ObjectState.New)
            {
                // Reached only for saved objects. A new object keeps the checked Online box set in
                // the designer, an editable IP field and a disabled import button.
                bool isOnline = ((IVideoServer)DataObject).Online;

                onlineCheckBox.Checked = isOnline;

                // When connected, read/write is not allowed for Data connections
                IPAddress.ReadOnly = isOnline;

                // When connected, the system should allow the user to import cameras
                importCameraBtn1.Enabled = isOnline;
            }
        }

        /// <summary>
        /// Makes the server's camera children match the recorder. For example, if the recorder
        /// reports cameras 1 and 3 and the container holds 1 and 2, camera 2 is marked for
        /// deletion, 1 is kept and 3 is created. Nothing is saved here; changes are only made on
        /// the container's objects.
        /// </summary>
        private void importCameraBtn1_Click(object sender, EventArgs e)
        {
            if (DataObject == null)
                return;

            _videoEdge4VideoServer = DataObject as INVR4VideoServer;

            IList<SharedVideoCamera> cameras = GetAllCameras();

            // Null means GetAllCameras has already shown a warning. An empty list means the
            // recorder reported no cameras and is handled below.
            if (cameras == null)
                return;

            VideoServerClientComponentBase component = ClientComponentsManager.GetComponent(((IObject)_videoEdge4VideoServer).ClassType, false) as VideoServerClientComponentBase;

            List<int> cameraNumbers = new List<int>();
            foreach (SharedVideoCamera sharedCamera in cameras)
            {
                cameraNumbers.Add(sharedCamera.Number);
            }

            if (component == null)
                return;

            Type cameraType = component.CameraType;
            // The component is only needed for its camera type, so it is disposed at once.
            component.Dispose();

            if (cameraType == null)
                return;

            // No cameras on the recorder: remove all existing cameras
            if (cameras.Count == 0)
            {
                foreach (IDataServiceObject child in ((IDataServiceObject)_videoEdge4VideoServer).Container)
                {
                    if (child is IVideoCamera)
                        child.MarkForDeletion = true;
                }
            }

            // The inner loop runs once per recorder camera and marks stale children again on each
            // pass, which changes nothing after the first. Because this loop never runs on an
            // empty list, the empty case has its own deletion loop above.
            foreach (SharedVideoCamera sharedCamera in cameras)
            {
                IVideoCamera existingCamera = null;

                foreach (IDataServiceObject child in ((IDataServiceObject)_videoEdge4VideoServer).Container)
                {
                    if (child is IVideoCamera)
                    {
                        IVideoCamera camera = (IVideoCamera)child;

                        if (!cameraNumbers.Contains(camera.Number))
                            child.MarkForDeletion = true;

                        if (sharedCamera.Number == camera.Number)
                            existingCamera = camera;
                    }
                }

                if (existingCamera == null)
                {
                    // If the created object is not a VideoEdge4VideoCamera, the cast gives null
                    // and that camera is skipped without a message. New cameras take the server's
                    // IP address.
                    existingCamera = ClientServerConnection.Instance.CreateObject(cameraType) as VideoEdge4VideoCamera;
                    if (existingCamera != null)
                    {
                        existingCamera.Enabled = true;
                        existingCamera.Number = sharedCamera.Number;
                        existingCamera.Name = sharedCamera.Name;
                        existingCamera.IPAddress = ((IVideoServer)_videoEdge4VideoServer).IPAddress;
                        existingCamera.CameraType = sharedCamera.VideoCameraType;
                        DataObject.Container.Add((IDataServiceObject)existingCamera);
                    }
                }
            }

            // The dialog is modal, so focus and refresh below run only after the user closes it.
            VideoServerMessageForm messageForm = new VideoServerMessageForm();
            messageForm.Owner = ParentForm;
            messageForm.MessageString = Properties.Resources.ImportCamera;
            messageForm.OkButton = true;
            messageForm.ShowDialog();
            Focus();
            Refresh();
        }

        /// <summary>
        /// Opens a non-modal 800 by 600 window with an embedded browser pointed at http plus the
        /// server's IP, titled with the server name. Any exception is swallowed, so on failure the
        /// click does nothing visible.
        /// </summary>
        private void openConfigBtn_Click(object sender, EventArgs e)
        {
            try
            {
                WebBrowser configBrowser = new WebBrowser();
                configBrowser.Dock = DockStyle.Fill;

                VideoEdge4VideoServer videoEdge4VideoServer = this.DataObject as VideoEdge4VideoServer;

                configBrowser.Url = new Uri(String.Format(CultureInfo.InvariantCulture, "http://{0}", videoEdge4VideoServer.IPAddress));

                Form dialog = new Form();
                dialog.Height = 600;
                dialog.Width = 800;
                dialog.Text = videoEdge4VideoServer.Name;
                dialog.Controls.Add(configBrowser);

                IClientComponent component = ClientComponentsManager.GetComponent(videoEdge4VideoServer.ClassType, false);
                if (component != null)
                {
                    dialog.Icon = component.DisplayIcon;
                    component.Dispose();
                }
                dialog.Show(ParentForm);
            }
            catch (Exception)
            {
                // Fail gracefully
            }
        }

        /// <summary>
        /// Does not contact the recorder: it only captures connection settings and sets the import
        /// button, and returns true unless an exception occurs. Saved objects supply the decoded
        /// password and remote port; new ones take the values typed in the form.
        /// </summary>
        protected override bool IsUnitPresent()
        {
            videoServerErrorProvider.Clear();
            Cursor.Current = Cursors.WaitCursor;
            VideoEdge4VideoServer ve4Server = this.DataObject as VideoEdge4VideoServer;

            if (DataObject.State != SoftwareHouse.CrossFire.Common.DataServiceLayer.ObjectState.New)
            {
                videoServerIP = ve4Server.IPAddress;
                userName = ve4Server.UserID;
                password = ve4Server.DecodedPassword;
                adminPort = ve4Server.RemotePort;
            }
            else
            {
                videoServerIP = IPAddress.Text;
                userName = userNameTxtBox.Text;
                password = passwordTxtBox.Text;
                adminPort = (int)remotePortNUpdn.Value;
            }
            try
            {
                // For templates the import button is left as it is.
                if (!ve4Server.Template)
                {
                    // Right after a save-and-new the button stays disabled for this one call; the
                    // finally block then clears the flag.
                    if (isSaveAndNew)
                    {
                        importCameraBtn1.Enabled = false;
                    }
                    else
                        importCameraBtn1.Enabled = true;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                isSaveAndNew = false;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A new recorder connection is made on every call. If the factory result is not a
        /// RecorderClass, _recorder stays null and an empty list is returned.
        /// </summary>
        protected override IList<SharedVideoCamera> GetAllCameras()
        {
            IList<SharedVideoCamera> cameras = new List<SharedVideoCamera>();
            VideoEdge4VideoServer videoEdge4VideoServer = this.DataObject as VideoEdge4VideoServer;

            CreateRecorderObject();

            if (_recorder != null)
            {
                Array cameraList;
                ResultCode resultCode;

                resultCode = _recorder.GetCameraList(out cameraList);

                if (resultCode != ResultCode.Result_OK)
                {
                    MessageBox.Show(Properties.Resources.MessageGetCameraFailed, Properties.Resources.VideoEdge4, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }

                ICameraInfo cameraInfo;
                SharedVideoCamera cam;

                // The GetCamera result code is ignored; only a null cameraInfo skips an entry. The
                // number is taken from cameraInfo.Index rather than the list value, and
                // controllable cameras become PTZ while all others become Presets.
                foreach (int camNumber in cameraList)
                {
                    resultCode = _recorder.GetCamera(camNumber, out cameraInfo);

                    if (cameraInfo != null)
                    {
                        cam = new SharedVideoCamera();
                        cam.Number = cameraInfo.Index;
                        cam.Name = cameraInfo.Name;
                        cam.VideoCameraType = (cameraInfo.IsControlable) ? VideoCameraType.PTZ : VideoCameraType.Presets;
                        cameras.Add(cam);
                    }
                }
            }

            return cameras;
        }

        /// <summary>
        /// Releasing the old COM object first stops connections from building up across repeated
        /// imports.
        /// </summary>
        private void CreateRecorderObject()
        {
            if (_recorder != null)
            {
                if (Marshal.IsComObject(_recorder))
                    Marshal.FinalReleaseComObject(_recorder);
                _recorder = null;
            }

            // Create an AD recorder object
            RecorderFactory recorderFactory = new RecorderFactory();
            // Uses the values most recently captured by IsUnitPresent.
            _recorder = ((IRecorderFactory3)recorderFactory).CreateVideoEdgeNvr(videoServerIP, userName, password, adminPort) as RecorderClass;
        }

        /// <summary>
        /// On save-and-new the form is reused for a fresh object, so the IP field becomes editable
        /// again, import is disabled and the flag is set for the next IsUnitPresent call. Templates
        /// skip the IP check. A cancelled check returns before base.Saving, so the save does not go
        /// ahead.
        /// </summary>
        void IClientComponentControlEvents.Saving(object sender, SaveObjectEventArgs args)
        {
            if (args.SaveOption == SaveOption.SaveAndNew)
            {
                IPAddress.ReadOnly = false;
                importCameraBtn1.Enabled = false;
                isSaveAndNew = true;
            }
                     
            IVideoServer dataObject = DataObject as IVideoServer;
            if (!dataObject.Template)
            {
                ValidateServerData(sender, args);
                if (args.CancelArgs.Cancel)
                    return;
            }
            base.Saving(sender, args);
        }

        /// <summary>
        /// Finds every VideoServer whose IPAddress equals the text box value. A match counts only
        /// if it is not a template and has another ObjectID. For example, editing ObjectID 5 while
        /// non-template ObjectID 7 has the same IP shows the error icon and cancels the save; a
        /// match on ObjectID 5 itself is ignored.
        /// </summary>
        private void ValidateServerData(object sender, SaveObjectEventArgs args)
        {
            IDataServiceCollection col = ClientServerConnection.Instance.FindCollection(typeof(VideoServer), "IPAddress = ?", new object[] { this.IPAddress.Text }) as IDataServiceCollection;

            if (col != null && col.Count > 0)
            {
                VideoServer editedServer = DataObject as VideoServer;
                foreach (VideoServer server in col)
                {
                    if (!server.Template && server.ObjectID != editedServer.ObjectID)
                    {
                        videoServerErrorProvider.SetError(IPAddress, global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.DuplicateIP);
                        args.CancelArgs.Cancel = true;
                        return;
                    }
                }
            }

        }
        #region IClientComponentControlBuilder Members

        /// <summary>
        /// Both help properties return fixed resource strings.
        /// </summary>
        string IClientComponentControlBuilder.HelpKeyWord
        {
            get { return global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.VE4ServerEditHelpKeyWord; }
        }

        string IClientComponentControlBuilder.HelpNameSpace
        {
            get { return global::CalmeLio.Client.VideoEdge4.ClientComponent.Properties.Resources.HelpNameSpace; }
        }

        #endregion

        #region IDisposable Members
        /// <summary>
        /// The recorder is released whatever the disposing flag is, while the designer components
        /// are disposed only when disposing is true.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_recorder != null && Marshal.IsComObject(_recorder))
            {
                Marshal.FinalReleaseComObject(_recorder);
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
