// Stand-in for the CrossFire client framework (SoftwareHouse.CrossFire.Client.*): client components and their
// manager, the operator check, the edit-control contracts, the action control, the video server edit control and
// message form. Plain Windows Forms controls written from what this project's plug-in calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework;
using SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary;
using SoftwareHouse.CrossFire.Common.DataServiceLayer;
using SoftwareHouse.CrossFire.Common.VideoObjectDefinitions;
using SoftwareHouse.CrossFire.Common.VideoObjects;

namespace SoftwareHouse.CrossFire.Client.Core
{
    /// <summary>Names the data object class that a client component serves.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ClientComponentAttribute : Attribute
    {
        public ClientComponentAttribute(Type objectType) { ObjectType = objectType; }
        public Type ObjectType { get; private set; }
        public string DefaultVerb { get; set; }
    }

    /// <summary>Marks the property that gives a client component's edit UI.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ClientComponentEditUIAttribute : Attribute
    {
    }

    public interface IClientComponent : IDisposable
    {
        Icon DisplayIcon { get; }
        Control EditUI { get; }
    }

    public interface IClientComponentControlBuilder
    {
        string HelpKeyWord { get; }
        string HelpNameSpace { get; }
    }

    /// <summary>The client side of one data object class: its verbs (executors), state icons and edit UI.</summary>
    public class ClientComponentBase : IClientComponent
    {
        private readonly List<DataServiceObject> _dataObjects = new List<DataServiceObject>();
        private readonly List<string> _executors = new List<string>();

        /// <summary>The objects the component is showing.</summary>
        public List<DataServiceObject> DataObjects { get { return _dataObjects; } }

        /// <summary>The executor (verb) names the component offers.</summary>
        public List<string> Executors { get { return _executors; } }

        public Icon DisplayIcon
        {
            get
            {
                Bitmap image = StateImage(-1, true) as Bitmap;
                return image == null ? null : Icon.FromHandle(image.GetHicon());
            }
        }

        /// <summary>The control given by the property marked [ClientComponentEditUI].</summary>
        public Control EditUI
        {
            get
            {
                PropertyInfo editUI = GetType().GetProperties().FirstOrDefault(p => p.IsDefined(typeof(ClientComponentEditUIAttribute), true));
                return editUI == null ? null : (Control)editUI.GetValue(this, null);
            }
        }

        public virtual void RegisterExecutors()
        {
            _executors.AddRange(new[]
            {
                "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.EditExecutor",
                "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewExecutor",
                "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.PopupViewExecutor",
                "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ViewCurrentTabExecutor",
                "SoftwareHouse.CrossFire.Client.ClientComponentsFramework.DeleteExecutor",
            });
        }

        public virtual Image StateImage(string stateCode)
        {
            return StateImage(-1, true);
        }

        public virtual Image StateImage(int stateEnumValue, bool defaults)
        {
            return null;
        }

        public void Dispose()
        {
            _dataObjects.Clear();
        }
    }

    /// <summary>The signed-in operator; an object whose key is denied cannot be acted on.</summary>
    public class Operator
    {
        private readonly HashSet<Common.Core.ObjectKey> _deniedObjects = new HashSet<Common.Core.ObjectKey>();

        public ISet<Common.Core.ObjectKey> DeniedObjects { get { return _deniedObjects; } }

        public bool CanDoObject(string executor, object dataObject)
        {
            IDataServiceObject target = dataObject as IDataServiceObject;
            return target == null || !_deniedObjects.Contains(target.ObjectKey);
        }
    }

    public static class ClientComponentsManager
    {
        private static readonly Operator _currentOperator = new Operator();

        public static Operator TheCurrentOperator { get { return _currentOperator; } }

        /// <summary>The client component classes of the plug-in assemblies beside the client, loaded once.</summary>
        private static readonly Lazy<Type[]> _components = new Lazy<Type[]>(LoadComponents);

        /// <summary>Creates the component whose [ClientComponent] names the class (or its nearest base class).</summary>
        public static IClientComponent GetComponent(Type objectType, bool registerExecutors)
        {
            Type[] components = _components.Value;
            for (Type type = objectType; type != null; type = type.BaseType)
            {
                Type component = components.FirstOrDefault(c => ((ClientComponentAttribute)c.GetCustomAttributes(typeof(ClientComponentAttribute), false)[0]).ObjectType == type);
                if (component == null) continue;
                ClientComponentBase created = (ClientComponentBase)Activator.CreateInstance(component);
                if (registerExecutors) created.RegisterExecutors();
                return created;
            }

            return null;
        }

        private static Type[] LoadComponents()
        {
            foreach (string plugIn in System.IO.Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
            {
                try { Assembly.LoadFrom(plugIn); } catch (BadImageFormatException) { }
            }

            return AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => t.IsDefined(typeof(ClientComponentAttribute), false)).ToArray();
        }
    }
}

namespace SoftwareHouse.CrossFire.Common.Actions
{
    public enum ActionFilterTypes { All, Activate, Deactivate }
}

namespace SoftwareHouse.CrossFire.Client.Actions
{
    /// <summary>The action that activates an event.</summary>
    public class ActivateEvent
    {
    }
}

namespace SoftwareHouse.CrossFire.Client.VideoActions
{
    /// <summary>The action that acts on a video camera.</summary>
    public class VideoCameraAction
    {
    }
}

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework
{
    public enum SaveOption { Save, SaveAndNew, SaveAndClose }

    public class SaveObjectEventArgs : EventArgs
    {
        private readonly CancelEventArgs _cancelArgs = new CancelEventArgs();

        public SaveObjectEventArgs(SaveOption saveOption) { SaveOption = saveOption; }

        public SaveOption SaveOption { get; private set; }

        public CancelEventArgs CancelArgs { get { return _cancelArgs; } }
    }

    /// <summary>Edit-control events: the host calls Saving before it persists the object.</summary>
    public interface IClientComponentControlEvents
    {
        void Saving(object sender, SaveObjectEventArgs args);
    }
}

namespace SoftwareHouse.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    /// <summary>Lists the actions that the object's property changes may trigger, within the constraints added.</summary>
    public class ActionControl : UserControl
    {
        private readonly ListBox _actions = new ListBox { Dock = DockStyle.Fill };

        public ActionControl() { Controls.Add(_actions); }

        public Common.Actions.ActionFilterTypes ActionFilterType { get; set; }
        public bool EnablePropertyValueColumns { get; set; }
        public bool EnableScheduleColumn { get; set; }
        public bool Resettable { get; set; }
        public DataServiceObject DataObject { get; set; }
        public List<string> ValidProperties { get; set; }

        public void AddActionConstraint(Type actionType, bool allowed, string whereClause, object[] whereArguments, bool objectSelection)
        {
            if (allowed) _actions.Items.Add(actionType.Name);
        }
    }

    /// <summary>Picks a time zone.</summary>
    public class TimeZoneSelectionControl : UserControl
    {
        private readonly ComboBox _zones = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };

        public TimeZoneSelectionControl()
        {
            foreach (TimeZoneInfo zone in TimeZoneInfo.GetSystemTimeZones()) _zones.Items.Add(zone.Id);
            Controls.Add(_zones);
        }

        /// <summary>The properties the control may set on the data object.</summary>
        public string[] ValidPropertyList { get; set; }
    }
}
