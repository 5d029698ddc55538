// Stand-in for the CrossFire platform's common layer (SoftwareHouse.CrossFire.Common.*): results, object keys,
// the data service objects and their attributes, the video data objects and journal base types.
// Written from what this project's code calls; the real platform is not available.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace SoftwareHouse.CrossFire.Common.Core
{
    /// <summary>The answer of a platform server call; a failed call carries its faults.</summary>
    public class ServerResult
    {
        private readonly List<string> _faults = new List<string>();

        public ServerResult() { }

        public ServerResult(string fault) { _faults.Add(fault); }

        public List<string> Faults { get { return _faults; } }

        public bool HasFaults { get { return _faults.Count > 0; } }
    }

    /// <summary>Identifies one platform object: its class and its id.</summary>
    public sealed class ObjectKey
    {
        public ObjectKey(string typeName, int objectId)
        {
            TypeName = typeName;
            ObjectID = objectId;
        }

        /// <summary>Parses the key's text form, "type name:object id".</summary>
        public ObjectKey(string key)
            : this(key.Substring(0, key.LastIndexOf(':')), int.Parse(key.Substring(key.LastIndexOf(':') + 1)))
        {
        }

        public string TypeName { get; private set; }

        public int ObjectID { get; private set; }

        public override bool Equals(object obj)
        {
            ObjectKey other = obj as ObjectKey;
            return other != null && other.TypeName == TypeName && other.ObjectID == ObjectID;
        }

        public override int GetHashCode() { return TypeName.GetHashCode() ^ ObjectID; }

        public override string ToString() { return TypeName + ":" + ObjectID; }
    }

    /// <summary>The driver framework's server component: the part of a driver that serves the platform.</summary>
    public class ServerComponent
    {
        public ServerComponent(string name) { Name = name; }

        public string Name { get; private set; }

        public virtual void Connect()
        {
            Trace.WriteLine("Server component " + Name + " connected.");
        }

        public virtual void Shutdown()
        {
            Trace.WriteLine("Server component " + Name + " shut down.");
        }
    }
}

namespace SoftwareHouse.CrossFire.Common.DataServiceLayer
{
    using SoftwareHouse.CrossFire.Common.Core;

    /// <summary>A platform object's property bag.</summary>
    public class CoreDSO
    {
        private readonly Dictionary<string, object> _properties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { object value; return _properties.TryGetValue(propertyName, out value) ? value : null; }
            set { _properties[propertyName] = value; }
        }

        public bool ContainsKey(string propertyName) { return _properties.ContainsKey(propertyName); }
    }

    public enum ObjectState { New, Unchanged, Modified, Deleted }

    public interface IDataServiceObject : IDisposable
    {
        ObjectKey ObjectKey { get; }
        int ObjectID { get; }
        ObjectState State { get; }
        bool MarkForDeletion { get; set; }
        DataServiceCollection Container { get; }
    }

    public interface IDataServiceCollection : IEnumerable
    {
        int Count { get; }
    }

    public class DataServiceCollection : List<IDataServiceObject>, IDataServiceCollection
    {
    }

    /// <summary>A persistent platform object; the connection creates, stores and deletes it.</summary>
    public class DataServiceObject : CoreDSO, IDataServiceObject, ObjectDefinitions.IObject
    {
        private readonly DataServiceCollection _container = new DataServiceCollection();

        public DataServiceObject() { State = ObjectState.New; }

        public ObjectState State { get; internal set; }

        public int ObjectID { get; internal set; }

        public ObjectKey ObjectKey { get { return new ObjectKey(GetType().FullName, ObjectID); } }

        public Type ClassType { get { return GetType(); } }

        public bool MarkForDeletion { get; set; }

        public DataServiceCollection Container { get { return _container; } }

        public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }

        public bool Template { get { return Equals(this["Template"], true); } set { this["Template"] = value; } }

        public bool Enabled { get { return !Equals(this["Enabled"], false); } set { this["Enabled"] = value; } }

        /// <summary>Called once by the platform after the object is created.</summary>
        protected virtual void Initialize(bool loadContainer) { }

        internal void InitializeObject() { Initialize(false); }

        /// <summary>Whether the client has released this copy of the object.</summary>
        public bool IsDisposed { get; private set; }

        public void Dispose() { IsDisposed = true; }
    }

    public enum DataServiceLayerExceptionCode { None, InvalidPropertyValue }

    public class DataServiceException : Exception
    {
        public DataServiceException(string messageKey, Type objectType)
            : base(messageKey)
        {
            ObjectType = objectType;
        }

        public Type ObjectType { get; private set; }

        public DataServiceLayerExceptionCode ReasonCode { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public sealed class PropertyCacheEnabledAttribute : Attribute
    {
        public PropertyCacheEnabledAttribute() { }
        public PropertyCacheEnabledAttribute(string dependsOn) { DependsOn = dependsOn; }
        public string DependsOn { get; private set; }
    }

    /// <summary>Names the server-side proxy interface that serves a device class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DeviceProxyAttribute : Attribute
    {
        public DeviceProxyAttribute(string proxyInterface) { ProxyInterface = proxyInterface; }
        public string ProxyInterface { get; private set; }
    }

    /// <summary>Names the static method the platform calls to fill a class's objects' properties.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RemoteServiceRequestProxyObjectAttribute : Attribute
    {
        public RemoteServiceRequestProxyObjectAttribute(string fillMethod) { FillMethod = fillMethod; }
        public string FillMethod { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PersistentClassAttribute : Attribute
    {
        public PersistentClassAttribute(string tableName, bool isAbstract) { TableName = tableName; }
        public string TableName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PersistentPropertyAttribute : Attribute
    {
        public PersistentPropertyAttribute(string columnName, System.Data.DbType type) { ColumnName = columnName; }
        public string ColumnName { get; private set; }
        public bool Nullable { get; set; }
        public bool IsIndex { get; set; }
        public object DefaultValue { get; set; }
    }
}

namespace SoftwareHouse.CrossFire.Common.ObjectDefinitions
{
    public interface IObject
    {
        Type ClassType { get; }
    }

    public enum UserSelectableParams { False, True }

    public enum NoAuditDetailAttributeOptions { AuditEdit }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class UserSelectableAttribute : Attribute
    {
        public UserSelectableAttribute(UserSelectableParams selectable) { }
    }

    /// <summary>The resource key of a class's description, looked up in the class's assembly.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ClassDescriptionAttribute : Attribute
    {
        public ClassDescriptionAttribute(Type type, string resourceKey) { Type = type; ResourceKey = resourceKey; }
        public Type Type { get; private set; }
        public string ResourceKey { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NoAuditDetailAttribute : Attribute
    {
        public NoAuditDetailAttribute(NoAuditDetailAttributeOptions options) { }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class MonitorStateAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UserInterfacePropertyAttribute : Attribute
    {
        public string ControlType { get; set; }
        public bool QuickSearch { get; set; }
    }
}

namespace SoftwareHouse.CrossFire.Common.Shared
{
    /// <summary>The resource key of a property's tooltip, looked up in the type's assembly.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ToolTipTextAttribute : Attribute
    {
        public ToolTipTextAttribute(Type type, string resourceKey) { Type = type; ResourceKey = resourceKey; }
        public Type Type { get; private set; }
        public string ResourceKey { get; private set; }
    }

    public enum LogFormatTranslationOptions { Plain, Translate, TranslateResource }

    public class FormatTagData
    {
        public FormatTagData(string tagName, LogFormatTranslationOptions options)
        {
            TagName = tagName;
            TranslationOptions = options;
        }

        public string TagName { get; private set; }

        public LogFormatTranslationOptions TranslationOptions { get; private set; }
    }

    public static class TagNames
    {
        public const string ActivityCode = "ActivityCode";
        public const string ErrorMessage = "ErrorMessage";
        public const string Node = "Node";
    }

    /// <summary>One journal message format: its id, resource key, default text and tags.</summary>
    public class LogMessageFormat
    {
        public virtual int MessageId { get { return 0; } }
        public virtual string FormatKey { get { return string.Empty; } }
        public virtual string DefaultFormatString { get { return string.Empty; } }
        public virtual FormatTagData[] MessageItemTags { get { return new FormatTagData[0]; } }
    }

    public class SystemActivityFormat : LogMessageFormat
    {
    }

    public class SystemErrorFormat : LogMessageFormat
    {
    }

    /// <summary>A journal log type: the platform collects the formats that derive from its FormatBaseType.</summary>
    public abstract class JournalLogTypeBase
    {
        public abstract Type FormatBaseType { get; }
        public abstract string Name { get; }
    }
}
