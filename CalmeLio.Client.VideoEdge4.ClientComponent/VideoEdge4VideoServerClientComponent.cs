/*
 * Supplies the client-side behaviour for a VideoEdge4 video server object: its edit control, the
 * executors it offers, its camera type, and the icon shown for its state. The string overload of
 * StateImage handles the online and monitor-status codes itself. Every other code goes to the
 * integer overload with -1. That overload works out the state from the single selected server
 * object when one is present.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalmeLio.Common.VideoEdge4.Objects;
using SoftwareHouse.CrossFire.Client.Core;
using SoftwareHouse.CrossFire.Client.VideoClientComponents;
using System.Windows.Forms;

namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    [ClientComponent(typeof(VideoEdge4VideoServer), DefaultVerb = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor")]
    public sealed class VideoEdge4VideoServerClientComponent : VideoServerClientComponentBase
    {
		// ctor
		public VideoEdge4VideoServerClientComponent()
            : base()
        {
       
        }

		//Edit UI
        [ClientComponentEditUI]
		public Control ClientComponentEditUI
		{
			get
			{
				// A new editor control is built on every read of this property, so callers get a
				// fresh instance each time.
				return new VideoEdge4VideoServerEditor();
			}
		}

        public override void RegisterExecutors()
        {
        	base.RegisterExecutors();

        	// Only these three view executors are removed, after the base class has registered its
        	// set; the others registered there remain.
        	Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor");
            Executors.Remove("SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor");
        }

        public override Type CameraType
        {
            get
            {
                return typeof(VideoEdge4VideoCamera);
            }
        }

        public override Image StateImage(string stateCode)
        {
            // "Online" and the three monitor-status codes all map to the same online icon, whether
            // or not the monitor has an error.
            if (stateCode == "Online"
            || stateCode == Common.VideoEdge4.Common.JournalLogDeviceStateCodes.MonitorStatusRunning.ToString()
            || stateCode == Common.VideoEdge4.Common.JournalLogDeviceStateCodes.MonitorStatusNotRunning.ToString()
            || stateCode == Common.VideoEdge4.Common.JournalLogDeviceStateCodes.MonitorStatusRunningHasError.ToString()
              )
            {
                
                return Properties.Resources.VideoServerOnline;
            }

            // With -1 and defaults false, the result depends on the selection. For example, one
            // server whose Online is false becomes Offline and gets the offline icon, while two
            // selected objects leave -1 and get the maps default icon.
            return StateImage(-1, false);
        }

        public override Image StateImage(int stateEnumValue, bool defaults)
        {
            Image image = null;

            if (!defaults)
            {
                // The state is read from the object only when exactly one is selected and it is a
                // VideoEdge4VideoServer. Otherwise the value passed in is kept.
                if (DataObjects.Count == 1)
                {
                    VideoEdge4VideoServer videoServer = DataObjects[0] as VideoEdge4VideoServer;

                    if (videoServer != null)
                    {
                        // Being offline overrides whatever monitor state the server reports.
                        if (videoServer.Online == false)
                        {
                            stateEnumValue = (int)VideoEdge4VideoServerMonitorState.Offline;
                        }
                        else
                        {
                            stateEnumValue = (int)videoServer.VE4ServerMonitorState;
                        }
                    }
                }
            }

            if (image == null || defaults == true)
            {
                if (stateEnumValue >= 0)
                {
                    switch ((VideoEdge4VideoServerMonitorState)stateEnumValue)
                    {
                        case  VideoEdge4VideoServerMonitorState.Online:
                            {
                                return Properties.Resources.VideoServerOnline;
                            }
                        case VideoEdge4VideoServerMonitorState.Offline:
                            {
                                return Properties.Resources.VideoServerOffline;
                            }
                        case VideoEdge4VideoServerMonitorState.Unknown:
                            {
                                return Properties.Resources.VideoServerMapsDefault;
                            }
                    }
                }
                else
                {
                    return Properties.Resources.VideoServerMapsDefault;
                }
            }
            // A non-negative value that matches none of the three cases reaches here and returns
            // no image.
            return null;
        }
    }
}
