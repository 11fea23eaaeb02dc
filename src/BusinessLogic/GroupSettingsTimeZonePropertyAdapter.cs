using System.ComponentModel;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// This adapter exposes the property of time zone for binding.
    /// </summary>

    internal class GroupSettingsTimeZonePropertyAdapter : DefaultAdapter
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        
        public GroupSettingsTimeZonePropertyAdapter()
        {
            // One converter is made per adapter and reused for every TypeConverter request.
            m_GroupSettingsTimeZoneConverter = new GroupSettingsTimeZoneTypeConverter();
        }

        #endregion Constructor

        #region Public Method and Properties

        /// <summary>
        /// Bind with the GroupSettingsTimeZone of the model.
        /// </summary>

        public override string PropertyName
        {
            // The forwarder matches against this full model path, so it must equal the model
            // property name exactly.
            get { return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsTimeZone"; }
        }

        /// <summary>
        /// return the instance of TypeConverter which will be used to get the value in combobox
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                return m_GroupSettingsTimeZoneConverter;
            }

        }

        #endregion Public Method and Properties

        #region Private Member

        private GroupSettingsTimeZoneTypeConverter m_GroupSettingsTimeZoneConverter;//TypeConverter

        #endregion Private Member

    }
}
