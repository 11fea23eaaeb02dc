/*
 * Provides base types for binding properties to views. DefaultAdapter answers every adapter member
 * with a neutral value: an empty name, type object, enabled, writable, no converter, no services
 * and every value valid. Subclasses override only what they need. WrapperAdapter passes each
 * member through to an inner adapter and re-raises the inner adapter's change notifications with
 * itself as sender. ForwarderBase and ExtenderBase answer a name lookup with their single adapter
 * when the names match, and with null otherwise. BaseDataLogic hands out its one service object
 * only to requests for exactly type T.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Property adapter with neutral defaults, the base of the product's adapters.
    /// </summary>
    public class DefaultAdapter : IPropertyAdapter, IPropertyValidateValue
    {
        public virtual string PropertyName
        {
            // An empty name means the ForwarderBase and ExtenderBase lookups return this adapter
            // only for the name "".
            get { return string.Empty; }
        }

        /// <summary>
        /// Stores whatever is assigned with no type check and raises no notification.
        /// </summary>
        public virtual object PropertyValue { get; set; }

        public virtual Type PropertyType
        {
            get { return typeof(object); }
        }

        public virtual bool Enable
        {
            get { return true; }
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        public virtual TypeConverter TypeConverter
        {
            get { return null; }
        }

        /// <summary>
        /// DefaultAdapter never raises this event, so notifications come only from subclasses that
        /// raise it, such as WrapperAdapter.
        /// </summary>
        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        public virtual object GetService(Type serviceType)
        {
            // Returns null for every type, so a WrapperAdapter around a DefaultAdapter finds no
            // validator and accepts any value.
            return null;
        }

        public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // Accepts every input and leaves errorInfo unchanged.
            return true;
        }
    }

    /// <summary>
    /// Adapter that forwards to the adapter it wraps.
    /// </summary>
    public class WrapperAdapter : DefaultAdapter
    {
        /// <summary>
        /// thisAdapter must not be null, because every member dereferences it and would throw
        /// NullReferenceException.
        /// </summary>
        public WrapperAdapter(IPropertyAdapter thisAdapter)
        {
            ThisAdapter = thisAdapter;
        }

        /// <summary>
        /// The private setter fixes the wrapped adapter for the wrapper's lifetime.
        /// </summary>
        protected IPropertyAdapter ThisAdapter { get; private set; }

        public override string PropertyName
        {
            get { return ThisAdapter.PropertyName; }
        }

        public override object PropertyValue
        {
            get { return ThisAdapter.PropertyValue; }
            set { ThisAdapter.PropertyValue = value; }
        }

        public override Type PropertyType
        {
            get { return ThisAdapter.PropertyType; }
        }

        public override bool Enable
        {
            get { return ThisAdapter.Enable; }
        }

        public override bool ReadOnly
        {
            get { return ThisAdapter.ReadOnly; }
        }

        public override TypeConverter TypeConverter
        {
            get { return ThisAdapter.TypeConverter; }
        }

        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // Subscribes to the inner adapter only when the first outer handler arrives. With
                // two handlers added, the inner adapter still holds a single subscription.
                if (m_PropertyChanged == null)
                {
                    ThisAdapter.PropertyChanged += ThisAdapterPropertyChanged;
                }
                m_PropertyChanged += value;
            }
            remove
            {
                m_PropertyChanged -= value;
                // Once the last handler is gone, the wrapper detaches, so the inner adapter's
                // event no longer keeps the wrapper reachable.
                if (m_PropertyChanged == null)
                {
                    ThisAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
                }
            }
        }

        public override object GetService(Type serviceType)
        {
            // Forwarding exposes the inner adapter's services, including the validator that
            // ValidateValue looks up.
            return ThisAdapter.GetService(serviceType);
        }

        public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // Takes the validator from the inner adapter's service table rather than casting the
            // adapter itself. If the inner adapter serves no validator, the value counts as valid.
            IPropertyValidateValue validator = ThisAdapter.GetService(typeof(IPropertyValidateValue)) as IPropertyValidateValue;
            return validator == null || validator.ValidateValue(inputValue, typeContext, cultureInfo, errorInfo);
        }

        /// <summary>
        /// Re-raises the event with the wrapper as sender and the arguments unchanged. Subclasses
        /// can override this to filter or alter notifications.
        /// </summary>
        protected virtual void ThisAdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(this, e);
            }
        }

        /// <summary>
        /// Holds the outer handlers; the add and remove accessors treat null as having no
        /// subscribers.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
    }

    /// <summary>
    /// Forwarder that lends one adapter to the property container.
    /// </summary>
    public class ForwarderBase : IPropertyContainerForwarder
    {
        private readonly IPropertyAdapter m_PropertyAdapter;

        /// <summary>
        /// With this constructor the adapter stays null, so the indexer returns null for every
        /// name.
        /// </summary>
        public ForwarderBase()
        {
        }

        public ForwarderBase(IPropertyAdapter propertyAdapter)
        {
            m_PropertyAdapter = propertyAdapter;
        }

        public virtual IPropertyAdapter this[string name]
        {
            // Compares names ordinally and case-sensitively. For an adapter named "Port",
            // this["Port"] returns it and this["port"] returns null.
            get { return m_PropertyAdapter != null && m_PropertyAdapter.PropertyName == name ? m_PropertyAdapter : null; }
        }
    }

    /// <summary>
    /// Extender that adds one adapter's property to the property container.
    /// </summary>
    public class ExtenderBase : IPropertyContainerExtender
    {
        public ExtenderBase()
        {
        }

        public ExtenderBase(IPropertyAdapter propertyAdapter)
        {
            PropAdapter = propertyAdapter;
        }

        /// <summary>
        /// Protected and settable, so a subclass using the parameterless constructor can assign the
        /// adapter later.
        /// </summary>
        protected IPropertyAdapter PropAdapter { get; set; }

        public virtual IPropertyAdapter this[string name]
        {
            // Uses the same exact-name matching as ForwarderBase.
            get { return PropAdapter != null && PropAdapter.PropertyName == name ? PropAdapter : null; }
        }
    }
}

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.Data
{
    /// <summary>
    /// Business logic object that serves its T to the object frame.
    /// </summary>
    public class BaseDataLogic<T> : IBusinessLogicObject, IServiceProvider where T : class
    {
        /// <summary>
        /// Served only for a request of exactly typeof(T). A request for a base type or an
        /// interface of T returns null.
        /// </summary>
        private readonly T m_Service;

        public BaseDataLogic(T service, ICoreObject coreObject)
        {
            m_Service = service;
            CoreObject = coreObject;
        }

        /// <summary>
        /// Unlike the service, the core object can be replaced after construction.
        /// </summary>
        public ICoreObject CoreObject { get; set; }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(T) ? m_Service : null;
        }
    }
}
