using System;
using System.ComponentModel;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// This adapter exposes the group options property for binding.
    /// </summary>
    internal class OLEDBGroupOptionsPropertyAdapter : DefaultAdapter
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="coreObject"></param>
        public OLEDBGroupOptionsPropertyAdapter(ICoreObject coreObject)
        {
            // The core object supplies both the current value and the property container used for
            // writing.
            m_CoreObject = coreObject;
        }
        #endregion Constructor

        #region Public Method and  Properties

        /// <summary>
        /// Bind with the OLEDBGroupOptionsExtender of the model.
        /// </summary>
        public override string PropertyName
        {
            // The prefix equals OledbGroupOptionsExtender.Ext. Keep both strings in step.
            get { return ("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt" + ".OLEDBGroupOption"); }
        }

        /// <summary>
        /// This property return the type of the property.
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// This property returns the selected group option.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // Shows the stored enum as its member name, for example "TriggeredTimeSpan".
                return (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).OLEDBOptionsEnum.ToString();
            }
            set 
            {
                // The write goes through the container's OLEDBOptionsEnum adapter, not straight
                // into the attribute set.
                IServiceProvider serviceProvider = m_CoreObject as IServiceProvider;
                IPropertyContainer propCont = serviceProvider.GetService(
                typeof(IPropertyContainer)) as IPropertyContainer;
                // Without a property container the new value is dropped and no exception is
                // raised.
                if (propCont != null)
                {
                    // Enum.Parse is case-sensitive here. The text must be an OLEDBGroupOptions
                    // member name, or it throws ArgumentException.
                    propCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OLEDBOptionsEnum"].PropertyValue = Enum.Parse(typeof(OLEDBGroupOptions), Convert.ToString(value, OLEDBConstants.CultureInformation));
                }
            }
        }
        /// <summary>
        /// This property returns the TypeConverter with the group options.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // These strings must match OLEDBGroupOptions member names exactly, since the
                // setter parses the chosen entry back with Enum.Parse. A new converter is built on
                // each access.
                OLEDBGroupOptionsTypeConverter converter = new OLEDBGroupOptionsTypeConverter(new string[]{
                  "CyclicandContinuously","TriggeredandContinuously", "TriggeredTimeSpan"});
                return converter;
            }

        }
        #endregion Public Method and  Properties

        #region Private Member

        private ICoreObject m_CoreObject; //The storage used to save the current IcoreObject
        #endregion Private Member

    }

}
