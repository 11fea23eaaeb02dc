// Stand-in for the engineering platform's object frame (Siemens.Automation.ObjectFrame): core objects with
// attribute sets, parents, links, business logic and a property container following the platform's rules.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Automation.ObjectFrame.Events
{
    public class ObjectChangedEventArgs : EventArgs
    {
        public ObjectChangedEventArgs(string attributeFullName)
        {
            AttributeFullName = attributeFullName;
        }

        public string AttributeFullName { get; private set; }
    }

    public delegate void ObjectChangedEventHandler(object sender, ObjectChangedEventArgs e);

    public interface ICoreObjectEvents
    {
        event ObjectChangedEventHandler ObjectChangedEvent;
    }
}

namespace Siemens.Automation.ObjectFrame.BusinessLogic
{
    public interface IBusinessLogicObject
    {
        ICoreObject CoreObject { get; set; }
    }

    public interface IBusinessLogicObjectFactory
    {
        IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie);
    }

    public interface IBusinessLogicConnector
    {
        void SetBusinessLogic(int serviceCookie, IBusinessLogicObject businessLogic);
    }
}

namespace Siemens.Automation.ObjectFrame
{
    [Flags]
    public enum GetLinkedObjectsFlags
    {
        Default = 0,
        MakePersistent = 1,
        Outbound = 2,
        Multilevel = 4,
        CoOwnership = 8,
        OwnerIsParent = 16,
        DoNotDealWithLinkedObjects = 32
    }

    /// <summary>
    /// The attributes every core object has.
    /// </summary>
    public interface ICoreAttributes
    {
        string Name { get; }
    }

    public interface ICoreObjectCollection : IEnumerable
    {
        int Count { get; }
    }

    public interface ICoreObject : ICoreObjectEvents, IServiceProvider, IBusinessLogicConnector
    {
        object GetAttributeSet(Type attributeSetType);
        object GetAttributeSet(Type attributeSetType, bool create);
        ICoreObject GetParent();
        ICoreObject GetLinkedObject(string linkName, GetLinkedObjectsFlags flags);
        ICoreObjectCollection GetLinkedObjects(string linkName, GetLinkedObjectsFlags flags);
    }

    /// <summary>
    /// Array attribute value.
    /// </summary>
    public class CoreArray : IEnumerable
    {
        protected readonly List<object> m_Items = new List<object>();

        public int Count
        {
            get { return m_Items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }

        public override string ToString()
        {
            return string.Join(",", m_Items);
        }
    }

    public class CoreArrayString : CoreArray
    {
        public void Add(string item)
        {
            m_Items.Add(item);
        }
    }

    /// <summary>
    /// Holds the values of one attribute set interface of a core object (strings default to empty); a write raises the object's change.
    /// </summary>
    public abstract class AttributeSet
    {
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        protected AttributeSet(Type attributeSetInterface)
        {
            Interface = attributeSetInterface;
        }

        public Type Interface { get; private set; }

        internal CoreObject Owner { get; set; }

        protected T Get<T>(string name)
        {
            object value;
            if (!m_Values.TryGetValue(name, out value) && typeof(T) == typeof(string))
            {
                value = string.Empty;
            }
            return value != null ? (T)value : default(T);
        }

        protected void Set(string name, object value)
        {
            m_Values[name] = value;
            if (Owner != null)
            {
                Owner.RaiseObjectChanged(Interface.FullName + "." + name);
            }
        }
    }

    internal class CoreObjectCollection : List<ICoreObject>, ICoreObjectCollection
    {
        public CoreObjectCollection(IEnumerable<ICoreObject> items)
            : base(items)
        {
        }
    }

    /// <summary>
    /// A core object of the host's project.
    /// </summary>
    public class CoreObject : ICoreObject, ICoreAttributes
    {
        private readonly List<AttributeSet> m_AttributeSets = new List<AttributeSet>();
        private readonly Dictionary<string, List<ICoreObject>> m_Links = new Dictionary<string, List<ICoreObject>>();
        private readonly Dictionary<int, IBusinessLogicObject> m_BusinessLogic = new Dictionary<int, IBusinessLogicObject>();
        private readonly CoreObject m_Parent;
        private readonly PropertyContainer m_PropertyContainer;

        public CoreObject(string name, CoreObject parent, params AttributeSet[] attributeSets)
        {
            Name = name;
            m_Parent = parent;
            m_PropertyContainer = new PropertyContainer(this);
            foreach (AttributeSet attributeSet in attributeSets)
            {
                attributeSet.Owner = this;
                m_AttributeSets.Add(attributeSet);
            }
        }

        public event ObjectChangedEventHandler ObjectChangedEvent;

        public string Name { get; private set; }

        public void AddLink(string linkName, ICoreObject target)
        {
            if (!m_Links.ContainsKey(linkName))
            {
                m_Links[linkName] = new List<ICoreObject>();
            }
            m_Links[linkName].Add(target);
        }

        public object GetAttributeSet(Type attributeSetType)
        {
            return GetAttributeSet(attributeSetType, false);
        }

        public object GetAttributeSet(Type attributeSetType, bool create)
        {
            if (attributeSetType.IsInstanceOfType(this))
            {
                return this;
            }
            return m_AttributeSets.FirstOrDefault(attributeSetType.IsInstanceOfType);
        }

        public ICoreObject GetParent()
        {
            return m_Parent;
        }

        public ICoreObject GetLinkedObject(string linkName, GetLinkedObjectsFlags flags)
        {
            return GetLinkedObjects(linkName, flags).Cast<ICoreObject>().FirstOrDefault();
        }

        public ICoreObjectCollection GetLinkedObjects(string linkName, GetLinkedObjectsFlags flags)
        {
            List<ICoreObject> targets;
            return new CoreObjectCollection(m_Links.TryGetValue(linkName, out targets) ? targets : new List<ICoreObject>());
        }

        public void SetBusinessLogic(int serviceCookie, IBusinessLogicObject businessLogic)
        {
            m_BusinessLogic[serviceCookie] = businessLogic;
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyContainer))
            {
                return m_PropertyContainer;
            }
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        internal void RaiseObjectChanged(string attributeFullName)
        {
            ObjectChangedEventHandler handler = ObjectChangedEvent;
            if (handler != null)
            {
                handler(this, new ObjectChangedEventArgs(attributeFullName));
            }
        }

        /// <summary>
        /// The services of type T that the business logic objects are or serve.
        /// </summary>
        internal IEnumerable<T> BusinessLogicServices<T>() where T : class
        {
            foreach (IBusinessLogicObject businessLogic in m_BusinessLogic.Values.ToList())
            {
                T service = businessLogic as T;
                if (service == null && businessLogic is IServiceProvider)
                {
                    service = ((IServiceProvider)businessLogic).GetService(typeof(T)) as T;
                }
                if (service != null)
                {
                    yield return service;
                }
            }
        }

        /// <summary>
        /// The attribute set and interface property behind "interface full name.property".
        /// </summary>
        internal bool FindAttribute(string name, out AttributeSet attributeSet, out PropertyInfo property)
        {
            int separator = name.LastIndexOf('.');
            attributeSet = null;
            property = null;
            if (separator > 0)
            {
                string interfaceName = name.Substring(0, separator);
                attributeSet = m_AttributeSets.FirstOrDefault(set => set.Interface.FullName == interfaceName);
                if (attributeSet != null)
                {
                    property = attributeSet.Interface.GetProperty(name.Substring(separator + 1));
                }
            }
            return property != null;
        }
    }

    /// <summary>
    /// The property container of a core object: attribute properties, extended by the object's business logic.
    /// </summary>
    internal class PropertyContainer : IPropertyContainer
    {
        private readonly CoreObject m_CoreObject;

        public PropertyContainer(CoreObject coreObject)
        {
            m_CoreObject = coreObject;
        }

        public CoreObject CoreObject
        {
            get { return m_CoreObject; }
        }

        public IPropertyAdapter this[string name]
        {
            get
            {
                foreach (IPropertyContainerExtender extender in m_CoreObject.BusinessLogicServices<IPropertyContainerExtender>())
                {
                    IPropertyAdapter extension = extender[name];
                    if (extension != null)
                    {
                        return extension;
                    }
                }
                AttributeSet attributeSet;
                PropertyInfo property;
                return m_CoreObject.FindAttribute(name, out attributeSet, out property)
                    ? new AttributePropertyAdapter(m_CoreObject, name, attributeSet, property)
                    : null;
            }
        }
    }

    /// <summary>
    /// Reads and writes one attribute; takes Enable, TypeConverter and notifications from a forwarder's adapter.
    /// </summary>
    internal class AttributePropertyAdapter : IPropertyAdapter
    {
        private readonly CoreObject m_CoreObject;
        private readonly AttributeSet m_AttributeSet;
        private readonly PropertyInfo m_Property;
        private readonly Dictionary<EventHandler<PropertyAdapterUpdateEventArgs>, Tuple<ObjectChangedEventHandler, IPropertyAdapter>> m_Subscriptions =
            new Dictionary<EventHandler<PropertyAdapterUpdateEventArgs>, Tuple<ObjectChangedEventHandler, IPropertyAdapter>>();

        public AttributePropertyAdapter(CoreObject coreObject, string name, AttributeSet attributeSet, PropertyInfo property)
        {
            m_CoreObject = coreObject;
            PropertyName = name;
            m_AttributeSet = attributeSet;
            m_Property = property;
        }

        private IPropertyAdapter Forwarded
        {
            get
            {
                return m_CoreObject.BusinessLogicServices<IPropertyContainerForwarder>()
                    .Select(forwarder => forwarder[PropertyName]).FirstOrDefault(adapter => adapter != null);
            }
        }

        public string PropertyName { get; private set; }

        public object PropertyValue
        {
            get { return m_Property.GetValue(m_AttributeSet, null); }
            set { m_Property.SetValue(m_AttributeSet, ConvertToAttributeType(value), null); }
        }

        public Type PropertyType
        {
            get { return m_Property.PropertyType; }
        }

        public bool Enable
        {
            get { return Forwarded == null || Forwarded.Enable; }
        }

        public bool ReadOnly
        {
            get { return false; }
        }

        public TypeConverter TypeConverter
        {
            get { return Forwarded != null ? Forwarded.TypeConverter : TypeDescriptor.GetConverter(m_Property.PropertyType); }
        }

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                ObjectChangedEventHandler onObjectChanged = (sender, e) =>
                {
                    if (e.AttributeFullName == PropertyName)
                    {
                        value(this, new PropertyAdapterUpdateEventArgs(true));
                    }
                };
                IPropertyAdapter forwarded = Forwarded;
                m_CoreObject.ObjectChangedEvent += onObjectChanged;
                if (forwarded != null)
                {
                    forwarded.PropertyChanged += value;
                }
                m_Subscriptions[value] = Tuple.Create(onObjectChanged, forwarded);
            }
            remove
            {
                Tuple<ObjectChangedEventHandler, IPropertyAdapter> subscription;
                if (m_Subscriptions.TryGetValue(value, out subscription))
                {
                    m_CoreObject.ObjectChangedEvent -= subscription.Item1;
                    if (subscription.Item2 != null)
                    {
                        subscription.Item2.PropertyChanged -= value;
                    }
                    m_Subscriptions.Remove(value);
                }
            }
        }

        public object GetService(Type serviceType)
        {
            return Forwarded != null ? Forwarded.GetService(serviceType) : null;
        }

        private object ConvertToAttributeType(object value)
        {
            Type type = m_Property.PropertyType;
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            }
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
