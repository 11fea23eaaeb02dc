/*
 * Supplies the Time Span button of the settings view for data binding. The button carries a fixed
 * resource caption and is enabled only when the group option is "TriggeredTimeSpan". The core
 * object's property container is fetched once in the constructor. PropertyChanged subscriptions
 * hook the core object's change events, so a change of the option attribute makes the binding read
 * Enable again.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    class TimeSpanButtonPropertyAdapter : DefaultAdapter
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="corObj"></param>
        public TimeSpanButtonPropertyAdapter(ICoreObject corObj)
        {
            // The core object is relied on as an IServiceProvider here and as ICoreObjectEvents
            // when PropertyChanged is subscribed.
            m_CoreObject = corObj;
            IServiceProvider serviceProvider = m_CoreObject as IServiceProvider;
            m_PropCont = serviceProvider.GetService(
                typeof(IPropertyContainer)) as IPropertyContainer;
        }

        #endregion Constructor

        #region Public Methodand Properties

        /// <summary>
        /// Return the action button value
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                return Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_TimeSpanResX;
            }
            // Values written by the binding are ignored, so the caption never changes.
            set
            {
                //Do nothing
            }
        }

        /// <summary>
        /// Set the button as enabled or as disabled
        /// </summary>
        public override bool Enable
        {
            get
            {
                // The stored OLEDBGroupOptions member converts to its name. "TriggeredTimeSpan"
                // enables the button, and either of the other two options disables it, so this
                // button and the Start-up Behavior button are always in opposite states.
                if (Convert.ToString(m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OLEDBOptionsEnum"].PropertyValue, OLEDBConstants.CultureInformation) == "TriggeredTimeSpan")
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// PropertyChanged
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The core-object hook goes on only for the first subscriber, and the check must
                // run before the handler is combined in. Later subscribers share the one hook.
                if (m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent += ObjectChangedEvent;
                }
                m_PropertyChanged += value;
            }
            remove
            {
                m_PropertyChanged -= value;
                // Removing the last subscriber also removes the core-object hook, so it is present
                // only while someone listens.
                if (m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent -= ObjectChangedEvent;
                }
            }
        }

        /// <summary>
        /// PropertyName
        /// </summary>
        public override string PropertyName
        {
            get { return "Button"; }
        }

        #endregion Public Method and Properties

        #region Private Event

        /// <summary>
        /// PropertyChanged
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        #endregion Private Event

        #region Private Method

        /// <summary>
        /// ObjectChangedEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // Only the group-option attribute drives Enable, so only its changes are forwarded.
            if (e.AttributeFullName == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OLEDBOptionsEnum")
            {
                PropertyAdapterUpdateEventArgs eventArg = new PropertyAdapterUpdateEventArgs(true, false);
                m_PropertyChanged(sender, eventArg);
            }
        }

        /// <summary>
        /// Value changed for protocol type
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ProtocolTypeChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {

            // Raises PropertyChanged with a new (true, false) argument object in place of the
            // received one, keeping the sender.
            e = new PropertyAdapterUpdateEventArgs(true, false);
            m_PropertyChanged(sender, e);

        }

        #endregion Private Method

        #region Private Member

        private ICoreObject m_CoreObject; //The storage used to save the current IcoreObject
        private IPropertyContainer m_PropCont;//The storage used to save the propertyContainer of the current IcoreObject

        #endregion Private Member

    }
}
