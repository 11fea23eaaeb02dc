namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    using System;
    using System.ComponentModel;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

    /// <summary>
    /// PropertyAdapter class to encapsulate the access of control attributes.
    /// </summary>
    internal class ComputerNameComboBoxPropertyAdapter : DefaultAdapter
    {
        #region Fields
        private ICoreObject m_CoreObject;
        private IPropertyContainer m_PropCont;
        private ComputerNameNonSposaTypeConverter m_ComputerNameNonSposaTypeConverter;
        private ComputerNameSposaTypeConverter m_ComputerNameSposaTypeConverter;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ComputerNameComboBoxPropertyAdapter" /> class.
        /// </summary>
        /// <param name="corObj">Core object of coreObject.</param>
        public ComputerNameComboBoxPropertyAdapter(ICoreObject corObj)
        {
            m_CoreObject = corObj;
            // The core object must implement IServiceProvider or this cast throws. The container
            // may come back null.
            IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
            m_PropCont = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            // Both converters are built once and reused; TypeConverter picks one of them on each
            // call.
            m_ComputerNameNonSposaTypeConverter = new ComputerNameNonSposaTypeConverter(corObj);
            m_ComputerNameSposaTypeConverter = new ComputerNameSposaTypeConverter(corObj);
        }

        #endregion

        #region PropertyAdapter implementations
        /// <summary>
        /// Gets a value indicating whether this control should be enabled or disabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this control should be enabled; <c>false</c> if this control should be disabled.
        /// </value>
        public override bool Enable
        {
            get
            {
                // Disabled while no project file is set; a null value converts to an empty string.
                // The provider attribute set is assumed to exist.
                if (string.IsNullOrEmpty(Convert.ToString((m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ProjectFile, OLEDBConstants.CultureInformation)))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// PropertyChanged event if a Trigger value change.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// Occurs when the value of PropertyValue is changed.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // Hook the core object only for the first listener and unhook after the last, so
                // the core object does not hold this adapter while nobody listens.
                if (this.m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent += this.ObjectChangedEvent;
                }
                this.m_PropertyChanged += value;
            }

            remove
            {
                this.m_PropertyChanged -= value;
                if (this.m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent -= this.ObjectChangedEvent;
                }
            }
        }

        /// <summary>
        /// Delegate a event if user change the value
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">ObjectChangedEventArgs</param>
        protected void ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // A new project file or a change of access mode makes the chosen computer name stale,
            // so it is cleared and listeners are told to update.
            if (e.AttributeFullName == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ProjectFile" || e.AttributeFullName == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.UseTransperentAccess")
            {
                PropertyAdapterUpdateEventArgs pauea = new PropertyAdapterUpdateEventArgs(true, false);
                // Written through the container, because the PropertyValue setter here ignores
                // writes.
                this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ComputerName"].PropertyValue = string.Empty;
                // Raised after clearing, so listeners read the empty name.
                this.m_PropertyChanged(sender, pauea);
            }
        }

        /// <summary>
        /// Gets the property name. This is typically the full name of the associated <see cref="Siemens.Automation.ObjectFrame.IAttributeSet"/>
        /// and the attribute.
        /// </summary>
        /// <value>The property name.</value>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ComputerName";
            }
        }

        /// <summary>
        /// Gets or sets the property value. The type of <see cref="T:System.Object"/> depends on the
        /// type of the underlying attribute the associated custom property relates to.
        /// </summary>
        /// <value>The property value.</value>
        public override object PropertyValue
        {
            get
            {  
                // Read straight from the model on every call; nothing is cached.
                return (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ComputerName;
            }

            set
            {
            }
        }

        /// <summary>
        /// Gets a value indicating whether [read only].
        /// </summary>
        /// <value><c>true</c> if [read only]; otherwise, <c>false</c>.</value>
        public override bool ReadOnly
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the type converter.
        /// </summary>
        /// <value>The type converter.</value>
        public override System.ComponentModel.TypeConverter TypeConverter
        {
            get
            {
                // Without a project file a plain TypeConverter is returned, which offers no list
                // of standard values.
                if (!string.IsNullOrEmpty(Convert.ToString((m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ProjectFile, OLEDBConstants.CultureInformation)))
                {
                    // Transparent access selects the Sposa converter, otherwise the NonSposa one.
                    // A null value converts to false.
                    if (Convert.ToBoolean((m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).UseTransperentAccess, OLEDBConstants.CultureInformation))
                    {
                        return m_ComputerNameSposaTypeConverter;
                    }
                    else
                    {
                        return m_ComputerNameNonSposaTypeConverter;
                    }
                }
                else
                {
                    // A new instance on each call, unlike the two cached converters.
                    return new TypeConverter();
                }
            }
        }

        #endregion
    }
}
