using System;
using System.Net;
using System.Runtime.Serialization;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.ObjectDefinitions;
using SoftwareHouse.CrossFire.Common.Shared;
using SoftwareHouse.CrossFire.Common.VideoObjects;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;

namespace CalmeLio.Common.VideoEdge4.Objects
{
	//Specifies that the current type is not available to the interface tool box and, therefore, cannot be used by the user
	[UserSelectable(UserSelectableParams.False)]
    //Specifies the tooltip text for the type
	[ClassDescription(typeof(VideoEdge4VideoCamera), "VideoEdge4VideoCameraDescription")]
	//Specifies the contract used by all communication objects
	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Objects")]
	//Determines whether the Cross Fire database (DBMS) maintains persistent data for the type or not
    [PersistentClass("VideoEdge4VideoCamera", false)]
	public class VideoEdge4VideoCamera : VideoCamera, INVR4VideoCamera
	{
		#region Initialization

		/// <summary>
		/// Generic initialization method for initializing an object.
		/// </summary>
		/// <param name="loadContainer">If true, then force the container to load for optimisation</param>
		/// <remarks>Only called once after the object is created</remarks>
		protected override void Initialize(bool loadContainer)
		{
			// Set before base.Initialize, so the base initialization already runs with 1000 in
			// place.
			totalCameras = 1000;

			base.Initialize(loadContainer);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Returns the monitor state of the camera; Alarm while a dry contact or user alarm is set.
		/// </summary>
		//Tooltip text for the out of the box UI
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoCamera), "VideoEdge4VideoCameraMonitorStateToolTipText")]
        //Specifies the audit mode for the current type
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditEdit)]
		//Identifies the property to act as an interface between clients and low-level hardware
        [MonitorState]
        [PropertyCacheEnabled("DryContact, UserAlarm")]
		public new VideoCameraMonitorState MonitorState
		{
			// The property is declared with new, not override. Code holding a VideoCamera
			// reference reads the base MonitorState and never sees this alarm logic.
			get
			{
				// Either flag forces Alarm, whatever the base state is. The base state shows only
				// while both flags are false. PropertyCacheEnabled names exactly the two
				// properties read here.
				if (DryContact)
				{
					return VideoCameraMonitorState.Alarm;
				}
				if (UserAlarm)
				{
					return VideoCameraMonitorState.Alarm;
				}

				return base.MonitorState;
			}
		}


		/// <summary>
		/// The dry contact state of the device.
		/// </summary>
		//Defines the mapping of the current property to persistent data storage
		//Type:Boolean wrapper, Is Nullable? True, Is Indexed? False, Default Value:False
		[PersistentProperty("DryContact", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		//The name of the user interface control to be used when editing properties
		//Controls whether the current property is available in quick search events or not
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
		   QuickSearch = true)]
        //Allows the property to be customized
		[UserSelectable(UserSelectableParams.False)]
        //The multi-line display of text that is provided as additional help information when the cursor hovers over the control
		[SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoCamera), "VideoEdge4VideoCameraDryContactToolTipText")]
		public virtual bool DryContact
		{
			get
			{
				// The column is nullable, so a property that was never stored comes back null and
				// reads as false. A stored non-bool value would throw on the cast below.
				object value = this["DryContact"];
				if (value == null)
				{
					return false;
				}
				return ((bool)value);
			}
			set
			{
				// The key must stay identical to the PersistentProperty name, "DryContact", or the
				// value is not mapped to its column.
				this["DryContact"] = value;

			}
		}
		/// <summary>
		/// The user alarm state of the device.
		/// </summary>
		//Defines the mapping of the current property to persistent data storage
		//Type:Boolean wrapper, Is Nullable? True, Is Indexed? False, Default Value:False
		[PersistentProperty("UserAlarm", System.Data.DbType.Boolean, Nullable = true, IsIndex = false, DefaultValue = false)]
		//The name of the user interface control to be used when editing properties
		//Controls whether the current property is available in quick search events or not
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
		   QuickSearch = true)]
		//Allows the property to be customized
		[UserSelectable(UserSelectableParams.False)]
        //The multi-line display of text that is provided as additional help information when the cursor hovers over the control
		[SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoCamera), "VideoEdge4VideoCameraUserAlarmToolTipText")]
		public virtual bool UserAlarm
		{
			get
			{
				// Null, meaning never stored, reads as false, the same as DryContact.
				object value = this["UserAlarm"];
				if (value == null)
				{
					return false;
				}
				return ((bool)value);
			}
			set
			{
				// The key must match the PersistentProperty name "UserAlarm".
				this["UserAlarm"] = value;

			}
		}

		#endregion
	}

    //Specifies that the current type is not available to the interface tool box and, therefore, cannot be used by the user
	[UserSelectable(UserSelectableParams.False)]
    //Specifies the tooltip text for the type
	[ClassDescription(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerDescription")]
	//Determines whether the Cross Fire database (DBMS) maintains persistent data for the type or not
    [PersistentClass("VideoEdge4VideoServer", false)]
	//Specifies the contract used by all communication objects
	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Objects")]
	public class VideoEdge4VideoServer : VideoServer, INVR4VideoServer
	{
		#region Initialization

		/// <summary>
		/// Generic initialization method for initializing an object.
		/// </summary>
		/// <param name="loadContainer">If true, then force the container to load for optimisation</param>
		/// <remarks>Only called once after the object is created</remarks>
		protected override void Initialize(bool loadContainer)
		{
			// The ports are defaulted only for new objects, so loaded objects keep their stored
			// ports. 554 and 80 equal NvrDefaultStreamingPort and NvrDefaultCommunicationPort in
			// VideoEdgeValues.
			if (this.State == ObjectState.New)
			{
				// setting default Live Port value
				this.LivePort = 554;
				// setting default Remote Port value
				this.RemotePort = 80;
			}

			// setting the equipment
			this.VideoProtocolEnum = VideoProtocolType.VideoEdge4;

			// VideoProtocolEnum is assigned on every initialization, for new and loaded servers
			// alike, before base.Initialize runs.
			base.Initialize(loadContainer);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Return the monitor state for the VideoEdge server
		/// </summary>
        //Tooltip text for the out of the box UI
        [SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerMonitorStateToolTipText")]
        //Specifies the audit mode for the current type
        [NoAuditDetail(NoAuditDetailAttributeOptions.AuditEdit)]
        //Identifies the property to act as an interface between clients and low-level hardware
        [MonitorState]
        [PropertyCacheEnabled("Enabled,Online,VideoServerAlarm")]
		public VideoEdge4VideoServerMonitorState VE4ServerMonitorState
		{
			get
			{
				// The order of checks matters: a disabled server is Unknown whether it is online
				// or not.
				if (!Enabled) return VideoEdge4VideoServerMonitorState.Unknown;
				// An offline server still reports Online while VideoServerAlarm is
				// PrimaryVideoServerAlarm. For example, Enabled=true, Online=false with that alarm
				// gives Online.
				if (!Online && (VideoServerAlarm != VideoServerAlarm.PrimaryVideoServerAlarm)) return VideoEdge4VideoServerMonitorState.Offline;
				return VideoEdge4VideoServerMonitorState.Online;
			}
		}

		private void ValidateIPAddress()
		{
			if (String.IsNullOrEmpty(IPAddress))
			{
				DataServiceException exception = new DataServiceException("IPAddressCannotBeEmpty", typeof(VideoServer));
				exception.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
				throw exception;
			}

			try
			{
				// The namespace is spelled out because, inside this class, IPAddress resolves to
				// the string property, not the type. Parse accepts IPv6 text as well as IPv4.
				System.Net.IPAddress.Parse(IPAddress);
			}
			catch (System.FormatException)
			{
				DataServiceException exception = new DataServiceException("IPAddressNotValid", typeof(VideoServer));
				exception.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
				throw exception;
			}
			catch (Exception)
			{
				// Any other failure from Parse is reported with the same key and reason code as a
				// format error.
				DataServiceException exception = new DataServiceException("IPAddressNotValid", typeof(VideoServer));
				exception.ReasonCode = DataServiceLayerExceptionCode.InvalidPropertyValue;
				throw exception;
			}
		}

		#endregion

		#region HardDriveFailure
		/// <summary>
		/// A hard drive failure occurred (if the Hard Drive Failure is enabled 
		/// from the NVR web configuration)
		/// </summary>
		//Defines the mapping of the current property to persistent data storage
		//Type:Boolean wrapper, Is Nullable? True, Is Indexed? False, Default Value:Null
		[PersistentProperty("HardDriveFailure", System.Data.DbType.Boolean, Nullable = true,
		   IsIndex = false)]
		//The name of the user interface control to be used when editing properties
		//Controls whether the current property is available in quick search events or not
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
		   QuickSearch = true)]
		//Allows the property to be customized
		[UserSelectable(UserSelectableParams.False)]
		//The multi-line display of text that is provided as additional help information when the cursor hovers over the control
		[SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerHarDriveFailureToolTipText")]
		public virtual bool HardDriveFailure
		{
			get
			{
				// These server flags have no DefaultValue in their mapping, so the stored value
				// may be null; null reads as false.
				object value = this["HardDriveFailure"];
				if (value == null)
				{
					return false;
				}
				return ((bool)value);
			}
			set
			{
				// The key must match the PersistentProperty name "HardDriveFailure".
				this["HardDriveFailure"] = value;

			}
		}
		#endregion


		#region Rebooted
		/// <summary>
		/// The system restarts due to the user's operation 
		/// (if the Restart State is enabled from the NVR web configuration).
		/// </summary>
		//The name of the user interface control to be used when editing properties
		//Controls whether the current property is available in quick search events or not
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
		   QuickSearch = true)]
		//Defines the mapping of the current property to persistent data storage
		//Type:Boolean wrapper, Is Nullable? True, Is Indexed? False, Default Value:Null
		[PersistentProperty("Rebooted", System.Data.DbType.Boolean, Nullable = true,
		   IsIndex = false)]
		//Allows the property to be customized
		[UserSelectable(UserSelectableParams.False)]
		//The multi-line display of text that is provided as additional help information when the cursor hovers over the control
		[SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerRebootedToolTipText")]
		public virtual bool Rebooted
		{
			get
			{
				// Null reads as false, the same as the other server flags.
				object value = this["Rebooted"];
				if (value == null)
				{
					return false;
				}
				return ((bool)value);
			}
			set
			{
				this["Rebooted"] = value;

			}
		}
		#endregion

		#region RAIDDegrading
		/// <summary>
		/// On the one of  SATA hardware drives (if the RAID Degrading is enabled from the NVR web configuration).
		/// </summary>
		//Defines the mapping of the current property to persistent data storage
		//Type:Boolean wrapper, Is Nullable? True, Is Indexed? False, Default Value:Null
		[PersistentProperty("RAIDDegrading", System.Data.DbType.Boolean, Nullable = true,
		   IsIndex = false)]
		//The name of the user interface control to be used when editing properties
		//Controls whether the current property is available in quick search events or not
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
		   QuickSearch = true)]
		//Allows the property to be customized
		[UserSelectable(UserSelectableParams.False)]
		//The multi-line display of text that is provided as additional help information when the cursor hovers over the control
		[SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerRAIDDegradingToolTipText")]
		public virtual bool RAIDDegrading
		{
			get
			{
				// Null reads as false. A non-bool value would throw on the cast.
				object value = this["RAIDDegrading"];
				if (value == null)
				{
					return false;
				}
				return ((bool)value);
			}
			set
			{
				this["RAIDDegrading"] = value;

			}
		}
		#endregion


		#region SwitchedToBackupServer
		/// <summary>
		/// Failover occurs from the currently connected to backup server to the standby backup server for video recovery 
        /// (if the Failover State is enabled from the NVR web configuration).
		/// </summary>
		//Defines the mapping of the current property to persistent data storage
		//Type:Boolean wrapper, Is Nullable? True, Is Indexed? False, Default Value:Null
		[PersistentProperty("SwitchedToBackupServer", System.Data.DbType.Boolean, Nullable = true,
		   IsIndex = false)]
		//The name of the user interface control to be used when editing properties
		//Controls whether the current property is available in quick search events or not
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
		   QuickSearch = true)]
		//Allows the property to be customized
		[UserSelectable(UserSelectableParams.False)]
		//The multi-line display of text that is provided as additional help information when the cursor hovers over the control
		[SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerSwithedToBackupServerToolTipText")]
		public virtual bool SwitchedToBackupServer
		{
			get
			{
				// Null reads as false.
				object value = this["SwitchedToBackupServer"];
				if (value == null)
				{
					return false;
				}
				return ((bool)value);
			}
			set
			{
				// The key must match the PersistentProperty name, including its exact spelling.
				this["SwitchedToBackupServer"] = value;

			}
		}
		#endregion

		#region FailoverOccurred
		/// <summary>
		/// Failover occurs between servers (if the Failover State is enabled from the NVR web configuration).
		/// </summary>
		//Tooltip text for the out of the box UI
		[SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerFailoverOccurredToolTipText")]
		//Defines the mapping of the current property to persistent data storage
		//Type:Boolean wrapper, Is Nullable? True, Is Indexed? False, Default Value:Null
		[PersistentProperty("FailoverOccurred", System.Data.DbType.Boolean, Nullable = true,
		   IsIndex = false)]
		//The name of the user interface control to be used when editing properties
		//Controls whether the current property is available in quick search events or not
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
		   QuickSearch = true)]
		//Allows the property to be customized
		[UserSelectable(UserSelectableParams.False)]
		public virtual bool FailoverOccurred
		{
			get
			{
				// Null reads as false.
				object value = this["FailoverOccurred"];
				if (value == null)
				{
					return false;
				}
				return ((bool)value);
			}
			set
			{
				this["FailoverOccurred"] = value;

			}
		}
		#endregion


		#region Overheating
		/// <summary>
		/// The NVR system is overheating (the Overheating option is enabled from the NVR web configuration).
		/// </summary>
		//The name of the user interface control to be used when editing properties
		//Controls whether the current property is available in quick search events or not
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
		   QuickSearch = true)]
		//Tooltip text for the out of the box UI
		[SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerOverheatingToolTipText")]
		//Defines the mapping of the current property to persistent data storage
		//Type:Boolean wrapper, Is Nullable? True, Is Indexed? False, Default Value:Null
		[PersistentProperty("Overheating", System.Data.DbType.Boolean, Nullable = true,
		   IsIndex = false)]
		//Allows the property to be customized
		[UserSelectable(UserSelectableParams.False)]
		public virtual bool Overheating
		{
			get
			{
				// Null reads as false.
				object value = this["Overheating"];
				if (value == null)
				{
					return false;
				}
				return ((bool)value);
			}
			set
			{
				this["Overheating"] = value;

			}
		}
		#endregion

		#region Monitor
		/// <summary>
		/// The NVR system monitor (if the camera is running).
		/// </summary>
		//The name of the user interface control to be used when editing properties
		//Controls whether the current property is available in quick search events or not
		[UserInterfaceProperty(ControlType = "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary.CheckBox",
		   QuickSearch = true)]
		//Defines the mapping of the current property to persistent data storage
		//Type:Boolean wrapper, Is Nullable? True, Is Indexed? False, Default Value:Null
		[PersistentProperty("Monitor", System.Data.DbType.Boolean, Nullable = true,
		   IsIndex = false)]
		//Allows the property to be customized
		[UserSelectable(UserSelectableParams.False)]
        //The multi-line display of text that is provided as additional help information when the cursor hovers over the control
		[SoftwareHouse.CrossFire.Common.Shared.ToolTipText(typeof(VideoEdge4VideoServer), "VideoEdge4VideoServerMonitorToolTipText")]
		public virtual bool Monitor
		{
			get
			{
				// Null reads as false. This flag is not read by VE4ServerMonitorState.
				object value = this["Monitor"];
				if (value == null)
				{
					return false;
				}
				return ((bool)value);
			}
			set
			{
				this["Monitor"] = value;

			}
		}

		#endregion

	}


	/// <summary>
	/// Represents a Vide Edge 4 camera
	/// </summary>
	/// <remarks>
	/// This interface should provide all methods and properties expected to be 
	/// publicly accessible on this type
	/// </remarks>
	public interface INVR4VideoCamera : IVideoCamera
	{
		/// <summary>
		/// Implemented by the virtual DryContact property of VideoEdge4VideoCamera.
		/// </summary>
		bool DryContact
		{
			get;
			set;
		}
		bool UserAlarm
		{
			get;
			set;
		}
	}

	/// <summary>
	/// Extends the IVideoServer interface.
	/// </summary>
	public interface INVR4VideoServer : IVideoServer
	{
		/// <summary>
		/// Each member is implemented by a virtual, persisted bool property of
		/// VideoEdge4VideoServer.
		/// </summary>
		bool HardDriveFailure
		{
			get;
			set;
		}
		bool Rebooted
		{
			get;
			set;
		}
		bool RAIDDegrading
		{
			get;
			set;
		}
		bool SwitchedToBackupServer
		{
			get;
			set;
		}
		bool FailoverOccurred
		{
			get;
			set;
		}
		bool Overheating
		{
			get;
			set;
		}
		bool Monitor
		{
			get;
			set;
		}

	}


	/// <summary>
	/// The values are implicit, 0 to 3, with Unknown = 0 as the default. The camera's MonitorState
	/// returns VideoCameraMonitorState, not this enum.
	/// </summary>
	[DataContract(Namespace = "CalmeLio.Common.VideoEdge4.Objects")]
	public enum VideoEdge4CameraMonitorState
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		Recording,
		[EnumMember]
		Alarm,
		[EnumMember]
		Commloss
	}

	/// <summary>
	/// Implicit values: Unknown = 0, Online = 1, Offline = 2. VE4ServerMonitorState returns these.
	/// </summary>
	[DataContract(Namespace="CalmeLio.Common.VideoEdge4.Objects")]
	public enum VideoEdge4VideoServerMonitorState
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		Online,
		[EnumMember]
		Offline
	}
}
