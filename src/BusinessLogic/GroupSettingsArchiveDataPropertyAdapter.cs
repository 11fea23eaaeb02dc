using System.ComponentModel;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// This adapter exposes the property of the archive type for binding.
    /// </summary>

    internal class GroupSettingsArchiveDataPropertyAdapter : DefaultAdapter
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public GroupSettingsArchiveDataPropertyAdapter()
        {
            // One converter is made per adapter and handed out on every TypeConverter request.
            m_GroupSettingsArchiveDataConverter = new GroupSettingsArchiveDataTypeConverter();
        }

        #endregion Constructor

        #region Public Method and Properties

        /// <summary>
        /// Bind with the GroupSettingsArchiveData of the model.
        /// </summary>

        public override string PropertyName
        {
            // The forwarder matches binding requests against this full model path, so it must stay
            // identical to the model property's name.
            get { return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsArchive"; }

        }

        /// <summary>
        /// return the instance of TypeConverter which will be used to get the value in combobox
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                return m_GroupSettingsArchiveDataConverter;
            }
        }
        #endregion Public Method and Properties

        #region Private Member

        private GroupSettingsArchiveDataTypeConverter m_GroupSettingsArchiveDataConverter;//TypeConverter

        #endregion Private Member
        
    }
}
