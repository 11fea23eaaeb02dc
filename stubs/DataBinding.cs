// Stand-in for the engineering platform (Siemens.Automation.Basics.DataBinding): property adapters and
// containers that bind the plug-in's views to the attributes of a core object.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Automation.Basics.DataBinding
{
    public class PropertyAdapterUpdateEventArgs : EventArgs
    {
        public PropertyAdapterUpdateEventArgs(bool valueChanged)
            : this(valueChanged, false)
        {
        }

        public PropertyAdapterUpdateEventArgs(bool valueChanged, bool enableChanged)
        {
            ValueChanged = valueChanged;
            EnableChanged = enableChanged;
        }

        public bool ValueChanged { get; private set; }
        public bool EnableChanged { get; private set; }
    }

    /// <summary>
    /// Binds one property to a view.
    /// </summary>
    public interface IPropertyAdapter : IServiceProvider
    {
        string PropertyName { get; }
        object PropertyValue { get; set; }
        Type PropertyType { get; }
        bool Enable { get; }
        bool ReadOnly { get; }
        TypeConverter TypeConverter { get; }
        event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
    }

    public interface IPropertyContainer
    {
        IPropertyAdapter this[string name] { get; }
    }

    /// <summary>
    /// Business logic that lends Enable, TypeConverter and notifications to the container's attribute properties.
    /// </summary>
    public interface IPropertyContainerForwarder
    {
        IPropertyAdapter this[string name] { get; }
    }

    /// <summary>
    /// Business logic that adds properties to the container.
    /// </summary>
    public interface IPropertyContainerExtender
    {
        IPropertyAdapter this[string name] { get; }
    }

    public interface IPropertyValidateValue
    {
        bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo);
    }
}
