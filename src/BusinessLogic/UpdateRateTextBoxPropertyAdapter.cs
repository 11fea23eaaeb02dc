/*
 * Presents the update time and the time unit as one text value for a text box. Reads join the two
 * inner adapters' values through CommonHelper, and writes are split back into both adapters
 * through CommonHelper. The adapter offers itself as IPropertyValidateValue so input can be
 * checked before it is written. Change events from either inner adapter are forwarded as this
 * adapter's single PropertyChanged event.
 */
using System;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.Basics;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// This adapter transfers the concatenated string (ITimeUnit updateRate) to updateTimeAdapter and timeUnitAdapter.
    /// </summary>
    class UpdateRateTextBoxPropertyAdapter : WrapperAdapter
    {
        #region Public Method

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="timeUnitAdap">time unit adapter</param>
        /// <param name="updateTimeAdap">update time adapter</param>
        public UpdateRateTextBoxPropertyAdapter(IPropertyAdapter timeUnitAdap, IPropertyAdapter updateTimeAdap)
            : base(updateTimeAdap)
        {
             // The update-time adapter goes to the base class, and only the time-unit adapter is
             // stored here, so both must be passed for reads and writes to reach both values.
             m_TimeUnitAdapter = timeUnitAdap;
        }

        /// <summary>
        /// Property name of the ITimeUnit updateRate
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt.UpdateTime";
            }
        }

        /// <summary>
        /// This event is used listening the change value.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // On the first subscription both inner adapters are hooked to the same forwarding
                // handler. These null checks must run before the new handler is added, because
                // afterwards the field is no longer null and the hooks would never be made.
                if(m_PropertyChanged == null && ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged += new System.EventHandler<PropertyAdapterUpdateEventArgs>(ThisAdapterPropertyChanged);
                }
                if(m_PropertyChanged == null && m_TimeUnitAdapter != null)
                {
                    m_TimeUnitAdapter.PropertyChanged += new System.EventHandler<PropertyAdapterUpdateEventArgs>(ThisAdapterPropertyChanged);
                }
                // A handler that is already registered is not added again, so subscribing the same
                // delegate twice still delivers each change once.
                if(m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null
                          || m_PropertyChanged.GetInvocationList().Contains(value) == false)
                {
                   m_PropertyChanged += value;
                }
            }
            remove
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }
                // After the last handler is removed, both inner hooks are detached. A newly
                // created delegate matches the attached one because delegate equality compares
                // target and method.
                if (m_PropertyChanged == null && m_TimeUnitAdapter != null)
                {
                    m_TimeUnitAdapter.PropertyChanged -= new System.EventHandler<PropertyAdapterUpdateEventArgs>(ThisAdapterPropertyChanged);
                }
                if (m_PropertyChanged == null && ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged -= new System.EventHandler<PropertyAdapterUpdateEventArgs>(ThisAdapterPropertyChanged);
                }
            }
        }

        /// <summary>
        /// Return the value of ITimeUnit updateRate
        /// </summary>
        public override object PropertyValue
        {
            get
             {
                 // The joined text is built by CommonHelper from both inner adapters.
                 string propertyValue = CommonHelper.SingletonInstance.GetUpdatedRate(m_TimeUnitAdapter,ThisAdapter,this);
                 
                 return propertyValue;
            }
            set
            {
                //This method will parse the concatenated string "value" and
                //pass the time unit and time value to the timeunitadapter and updatetimeadapter.
                CommonHelper.SingletonInstance.SetUpdatedRate(m_TimeUnitAdapter, ThisAdapter, value);
            
                // The change is announced once here after both inner values are written, with the
                // same fixed (true, false) arguments used elsewhere.
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true, false));
                }
               
            }
        }

        /// <summary>
        /// Get the service supported.Here, only support IPropertyValidateValue.
        /// </summary>
        /// <param name="serviceType"></param>
        /// <returns></returns>
        public override object GetService(Type serviceType)
        {
            // Returning itself lets the binding find ValidateValue below. Every other service
            // request goes to the base adapter.
            if (serviceType == typeof(IPropertyValidateValue))
            {
                return this;
            }
            return base.GetService(serviceType);
        }

        /// <summary>
        /// Validate the value of ITimeUnit updateRate.
        /// </summary>
        /// <param name="inputValue">input value</param>
        /// <param name="typeContext">typeContext</param>
        /// <param name="cultureInfo">cultInfo</param>
        /// <param name="errorInfo">errorInfo</param>
        /// <returns></returns>
        public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // The state is reset first so that an error left from an earlier call does not make
            // valid input fail.
            errorInfo.ErrorState = ErrorState.NoError;
            try
            {
                // ValidateInput may set an error on errorInfo itself, and the last line reads that
                // state. Throwing IdbcsException is the other way it rejects input.
                CommonHelper.SingletonInstance.ValidateInput(inputValue, errorInfo, m_TimeUnitAdapter);
            }
            catch (IdbcsException)
            {
                // The exception is turned into an Error state with a generic message and false, so
                // the caller never sees it.
                errorInfo.ErrorState = ErrorState.Error;
                errorInfo.ErrorDescription = Resources.COM_Message_ErrorResX;
                return false;
            }
            // The result is true unless ValidateInput left the state at Error.
            return ErrorState.Error != errorInfo.ErrorState;
        }
        #endregion

        /// <summary>
        /// Handles changes from either inner adapter. It keeps the original sender and raises new
        /// (true, false) arguments, so listeners re-read the joined value whichever part changed.
        /// </summary>
        protected override void ThisAdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }

        #region Event
        /// <summary>
        /// Event
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        #endregion
        #region Private Member

        IPropertyAdapter m_TimeUnitAdapter;

        #endregion Private Member

    }
}
