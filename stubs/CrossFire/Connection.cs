// Stand-in for the CrossFire platform's client/server connection and its video data objects.
// The connection keeps the platform's objects in memory (create, find, persist, update, delete, change and
// delete callbacks), records the service requests sent to the platform server, and raises the
// server-communication events. The real platform server is not available.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using SoftwareHouse.CrossFire.Common.Core;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;

namespace SoftwareHouse.CrossFire.Common.ClientInterfaceLayer
{
    public enum NotificationReturn { Wait, NoWait }

    public class ObjectChangedEventArgs : EventArgs
    {
    }

    public class ObjectDeletedEventArgs : EventArgs
    {
    }

    /// <summary>A request carried to the platform server: service interface, method and arguments.</summary>
    public class ServiceRequestRecord
    {
        public string Service { get; set; }
        public string Method { get; set; }
        public object[] Arguments { get; set; }
    }

    public sealed class ClientServerConnection : IDisposable
    {
        private static ClientServerConnection _instance;
        private readonly Dictionary<ObjectKey, DataServiceObject> _objects = new Dictionary<ObjectKey, DataServiceObject>();
        private readonly List<Tuple<Type, ObjectKey, EventHandler>> _callbacks = new List<Tuple<Type, ObjectKey, EventHandler>>();
        private readonly List<ServiceRequestRecord> _serviceRequests = new List<ServiceRequestRecord>();
        private int _lastObjectId;

        public static event EventHandler LostServerCommunication;

        public static event EventHandler ServerCommunicationRestored;

        public static ClientServerConnection Instance
        {
            get { return _instance ?? (_instance = new ClientServerConnection()); }
        }

        /// <summary>Whether the connection keeps itself connected to the server.</summary>
        public bool HeartBeat { get; set; }

        public bool IsConnected { get; private set; }

        public IList<ServiceRequestRecord> ServiceRequests { get { return _serviceRequests; } }

        /// <summary>Reaches the platform server; once it answers, the connection reports communication restored.</summary>
        public void ConnectToServer()
        {
            IsConnected = true;
            Trace.WriteLine("Connected to the platform server.");
            EventHandler restored = ServerCommunicationRestored;
            if (restored != null) restored(this, EventArgs.Empty);
        }

        /// <summary>The server no longer answers: the connection reports communication lost.</summary>
        public void LoseServerCommunication()
        {
            IsConnected = false;
            Trace.WriteLine("Lost communication with the platform server.");
            EventHandler lost = LostServerCommunication;
            if (lost != null) lost(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            if (IsConnected) Trace.WriteLine("Disconnected from the platform server.");
            HeartBeat = false;
            IsConnected = false;
            if (_instance == this) _instance = null;
        }

        public ServerResult ServiceRequest(string service, string method, object[] arguments)
        {
            _serviceRequests.Add(new ServiceRequestRecord { Service = service, Method = method, Arguments = arguments });
            return new ServerResult();
        }

        /// <summary>Fills objects' properties through the static method that their class names in [RemoteServiceRequestProxyObject].</summary>
        public ServerResult FillObjectProperties(Type type, List<CoreDSO> objects, List<string> requestedProperties, bool forceRefresh)
        {
            var proxy = (RemoteServiceRequestProxyObjectAttribute)Attribute.GetCustomAttribute(type, typeof(RemoteServiceRequestProxyObjectAttribute));
            if (proxy == null) return new ServerResult("NoFillMethod");
            MethodInfo fill = type.GetMethod(proxy.FillMethod, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
            return (ServerResult)fill.Invoke(null, new object[] { objects, requestedProperties, forceRefresh });
        }

        public object CreateObject(Type type)
        {
            DataServiceObject created = (DataServiceObject)Activator.CreateInstance(type, true);
            created.InitializeObject();
            return created;
        }

        /// <summary>Stores an object and its container's children; children marked for deletion are deleted.</summary>
        public ServerResult PersistObject(DataServiceObject objectToPersist, object transaction)
        {
            bool isNew = objectToPersist.State == ObjectState.New;
            if (isNew) objectToPersist.ObjectID = ++_lastObjectId;
            objectToPersist.State = ObjectState.Unchanged;
            _objects[objectToPersist.ObjectKey] = objectToPersist;
            foreach (DataServiceObject child in objectToPersist.Container.OfType<DataServiceObject>().ToList())
            {
                if (child.MarkForDeletion)
                {
                    objectToPersist.Container.Remove(child);
                    if (child.State != ObjectState.New) DeleteObject(child.ObjectKey);
                    continue;
                }

                child["ParentObjectID"] = objectToPersist.ObjectID;
                PersistObject(child, transaction);
            }

            if (!isNew) RaiseCallbacks(typeof(ObjectChangedEventArgs), objectToPersist);
            return new ServerResult();
        }

        public ServerResult UpdateObject(ObjectKey objectKey, string[] propertyNames, object[] propertyValues)
        {
            DataServiceObject found;
            if (!_objects.TryGetValue(objectKey, out found)) return new ServerResult("ObjectNotFound");
            for (int i = 0; i < propertyNames.Length; i++)
            {
                found[propertyNames[i]] = propertyValues[i];
            }

            RaiseCallbacks(typeof(ObjectChangedEventArgs), found);
            return new ServerResult();
        }

        public ServerResult DeleteObject(ObjectKey objectKey)
        {
            DataServiceObject found;
            if (!_objects.TryGetValue(objectKey, out found)) return new ServerResult("ObjectNotFound");
            _objects.Remove(objectKey);
            found.State = ObjectState.Deleted;
            RaiseCallbacks(typeof(ObjectDeletedEventArgs), found);
            return new ServerResult();
        }

        public object FindObject(ObjectKey objectKey, bool loadContainer)
        {
            DataServiceObject found;
            return _objects.TryGetValue(objectKey, out found) ? found : null;
        }

        public object FindObject(Type type, int objectId, bool loadContainer = false)
        {
            return _objects.Values.FirstOrDefault(o => type.IsInstanceOfType(o) && o.ObjectID == objectId);
        }

        public object FindObject(Type type, string whereClause, object[] arguments, bool loadContainer)
        {
            return Find(type, whereClause, arguments).FirstOrDefault();
        }

        public object FindCollection(Type type, string whereClause, object[] arguments)
        {
            DataServiceCollection found = new DataServiceCollection();
            found.AddRange(Find(type, whereClause, arguments));
            return found;
        }

        /// <summary>Calls back when the object is changed or deleted (eventArgsType says which).</summary>
        public void RegisterObjectKeyClientCallback(Type eventArgsType, ObjectKey objectKey, EventHandler callback, NotificationReturn notificationReturn, params string[] properties)
        {
            _callbacks.Add(Tuple.Create(eventArgsType, objectKey, callback));
        }

        private void RaiseCallbacks(Type eventArgsType, DataServiceObject changed)
        {
            EventArgs args = (EventArgs)Activator.CreateInstance(eventArgsType);
            foreach (var callback in _callbacks.Where(c => c.Item1 == eventArgsType && c.Item2.Equals(changed.ObjectKey)).ToList())
            {
                callback.Item3(changed, args);
            }
        }

        /// <summary>Objects of the type that match a where clause of "Property = ?" terms joined by AND.</summary>
        private IEnumerable<DataServiceObject> Find(Type type, string whereClause, object[] arguments)
        {
            string[] terms = whereClause.Split(new[] { " AND " }, StringSplitOptions.RemoveEmptyEntries);
            return _objects.Values.Where(o => type.IsInstanceOfType(o)
                && terms.Select((term, i) => Equals(Convert.ToString(PropertyValue(o, term.Split('=')[0].Trim())), Convert.ToString(arguments[i]))).All(match => match));
        }

        private static object PropertyValue(DataServiceObject dataObject, string propertyName)
        {
            PropertyInfo property = dataObject.GetType().GetProperty(propertyName);
            return property != null ? property.GetValue(dataObject, null) : dataObject[propertyName];
        }
    }
}

namespace SoftwareHouse.CrossFire.Common.VideoObjectDefinitions
{
    public enum VideoCameraMonitorState { Unknown, Online, Offline, Alarm }

    public enum VideoProtocolType { Unknown, VideoEdge4 }

    public enum VideoServerAlarm { None, PrimaryVideoServerAlarm }

    public enum VideoCameraType { Fixed, PTZ, Presets }

    /// <summary>A camera as a recorder lists it.</summary>
    public class SharedVideoCamera
    {
        public int Number { get; set; }
        public string Name { get; set; }
        public VideoCameraType VideoCameraType { get; set; }
    }
}

namespace SoftwareHouse.CrossFire.Common.VideoObjects
{
    using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;

    public interface IVideoCamera : IDataServiceObject
    {
        string Name { get; set; }
        bool Enabled { get; set; }
        int Number { get; set; }
        string IPAddress { get; set; }
        VideoCameraType CameraType { get; set; }
        int ServerID { get; }
        bool Videoloss { get; set; }
    }

    public interface IVideoServer : IDataServiceObject
    {
        string Name { get; set; }
        bool Template { get; set; }
        bool Online { get; set; }
        string IPAddress { get; set; }
        string UserID { get; set; }
        string DecodedPassword { get; set; }
        int LivePort { get; set; }
    }

    public class VideoCamera : DataServiceObject, IVideoCamera
    {
        protected int totalCameras;

        public int Number { get { return (int)(this["Number"] ?? 0); } set { this["Number"] = value; } }

        public string IPAddress { get { return this["IPAddress"] as string; } set { this["IPAddress"] = value; } }

        public VideoCameraType CameraType { get { return (VideoCameraType)(this["CameraType"] ?? VideoCameraType.Fixed); } set { this["CameraType"] = value; } }

        public int ServerID { get { return (int)(this["ParentObjectID"] ?? 0); } }

        public bool Videoloss { get { return Equals(this["Videoloss"], true); } set { this["Videoloss"] = value; } }

        /// <summary>The monitor state the platform holds for the camera.</summary>
        public VideoCameraMonitorState MonitorState
        {
            get { return (VideoCameraMonitorState)(this["MonitorState"] ?? VideoCameraMonitorState.Unknown); }
            set { this["MonitorState"] = value; }
        }
    }

    public class VideoServer : DataServiceObject, IVideoServer
    {
        public string IPAddress { get { return this["IPAddress"] as string; } set { this["IPAddress"] = value; } }

        public string UserID { get { return this["UserID"] as string; } set { this["UserID"] = value; } }

        public string DecodedPassword { get { return this["Password"] as string; } set { this["Password"] = value; } }

        public int LivePort { get { return (int)(this["LivePort"] ?? 0); } set { this["LivePort"] = value; } }

        public int RemotePort { get { return (int)(this["RemotePort"] ?? 0); } set { this["RemotePort"] = value; } }

        public bool Online { get { return Equals(this["Online"], true); } set { this["Online"] = value; } }

        public VideoProtocolType VideoProtocolEnum { get { return (VideoProtocolType)(this["VideoProtocolEnum"] ?? VideoProtocolType.Unknown); } set { this["VideoProtocolEnum"] = value; } }

        public VideoServerAlarm VideoServerAlarm { get { return (VideoServerAlarm)(this["VideoServerAlarm"] ?? VideoServerAlarm.None); } set { this["VideoServerAlarm"] = value; } }
    }
}
