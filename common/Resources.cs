/*
 * Gives typed access to the product's localized texts. One ResourceManager over the embedded
 * "Resources" resources of this assembly is created on first use and shared. Each property looks
 * its key up again on every read, using the culture in Culture. Changing Culture therefore affects
 * only the next reads. Texts already placed on controls, or already compared against, keep their
 * old language. A key that is missing in every culture makes a property return null rather than
 * throw.
 */
using System.Globalization;
using System.Resources;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    /// <summary>
    /// The product's localized texts (Resources.resx).
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Created lazily by ResourceManager and kept for the life of the process.
        /// </summary>
        private static ResourceManager s_ResourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (s_ResourceManager == null)
                {
                    // The base name must equal the name of the embedded resource; if no such
                    // resource exists, the first lookup throws MissingManifestResourceException.
                    s_ResourceManager = new ResourceManager("Siemens.Welrator.Hmi.WinCCIDB.Common.Resources", typeof(Resources).Assembly);
                }
                return s_ResourceManager;
            }
        }

        /// <summary>
        /// When null, ResourceManager uses the thread's current UI culture. Texts not found in the
        /// chosen culture fall back through parent cultures to the neutral resources.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        /// <summary>
        /// Every property from here on follows the same pattern: one lookup with the property's own
        /// name as key.
        /// </summary>
        public static string COM_AlarmsResX
        {
            get { return ResourceManager.GetString("COM_AlarmsResX", Culture); }
        }

        public static string COM_ApplyResX
        {
            // Caption of the Apply button in the trigger dialog.
            get { return ResourceManager.GetString("COM_ApplyResX", Culture); }
        }

        public static string COM_ArchiveColonResX
        {
            get { return ResourceManager.GetString("COM_ArchiveColonResX", Culture); }
        }

        public static string COM_ArchiveConfigurationResX
        {
            get { return ResourceManager.GetString("COM_ArchiveConfigurationResX", Culture); }
        }

        public static string COM_ChoosenEventsResX
        {
            get { return ResourceManager.GetString("COM_ChoosenEventsResX", Culture); }
        }

        public static string COM_ColumnNameLabelResX
        {
            get { return ResourceManager.GetString("COM_ColumnNameLabelResX", Culture); }
        }

        public static string COM_DataTypeResX
        {
            get { return ResourceManager.GetString("COM_DataTypeResX", Culture); }
        }

        public static string COM_DefineUpdateCycleResX
        {
            get { return ResourceManager.GetString("COM_DefineUpdateCycleResX", Culture); }
        }

        public static string COM_DeleteListResX
        {
            get { return ResourceManager.GetString("COM_DeleteListResX", Culture); }
        }

        public static string COM_EnglishResX
        {
            get { return ResourceManager.GetString("COM_EnglishResX", Culture); }
        }

        public static string COM_EventsResX
        {
            get { return ResourceManager.GetString("COM_EventsResX", Culture); }
        }

        public static string COM_ExcludeResX
        {
            get { return ResourceManager.GetString("COM_ExcludeResX", Culture); }
        }

        public static string COM_FrenchResX
        {
            get { return ResourceManager.GetString("COM_FrenchResX", Culture); }
        }

        public static string COM_GermanResX
        {
            get { return ResourceManager.GetString("COM_GermanResX", Culture); }
        }

        public static string COM_IncludeResX
        {
            get { return ResourceManager.GetString("COM_IncludeResX", Culture); }
        }

        public static string COM_Message_ErrorResX
        {
            // Error text set by CommonHelper.ValidateInput on a rejected rate.
            get { return ResourceManager.GetString("COM_Message_ErrorResX", Culture); }
        }

        public static string COM_MilliSecmsResX
        {
            // First entry of CommonHelper.UpdateRateUnits, as is COM_MinuteResX for the third.
            // Their texts decide whether a stored time unit is recognized, so changing a
            // translation can make saved units fall back to milliseconds.
            get { return ResourceManager.GetString("COM_MilliSecmsResX", Culture); }
        }

        public static string COM_MinuteResX
        {
            get { return ResourceManager.GetString("COM_MinuteResX", Culture); }
        }

        public static string COM_MultiEventResX
        {
            get { return ResourceManager.GetString("COM_MultiEventResX", Culture); }
        }

        public static string COM_PointOPCItemResX
        {
            get { return ResourceManager.GetString("COM_PointOPCItemResX", Culture); }
        }

        public static string COM_ProcessValueResX
        {
            get { return ResourceManager.GetString("COM_ProcessValueResX", Culture); }
        }

        public static string COM_SpanishResX
        {
            get { return ResourceManager.GetString("COM_SpanishResX", Culture); }
        }

        public static string COM_StartUpBehaviorResX
        {
            get { return ResourceManager.GetString("COM_StartUpBehaviorResX", Culture); }
        }

        public static string COM_TimeSpanResX
        {
            get { return ResourceManager.GetString("COM_TimeSpanResX", Culture); }
        }

        public static string COM_TriggerLabelResX
        {
            // Title of the trigger dialog in TriggerProvider.
            get { return ResourceManager.GetString("COM_TriggerLabelResX", Culture); }
        }

        public static string COM_TriggeredTimeSpanResX
        {
            get { return ResourceManager.GetString("COM_TriggeredTimeSpanResX", Culture); }
        }

        public static string COM_UseTransparentAccessResX
        {
            get { return ResourceManager.GetString("COM_UseTransparentAccessResX", Culture); }
        }

        public static string DB_EventFilterResX
        {
            get { return ResourceManager.GetString("DB_EventFilterResX", Culture); }
        }

        public static string DB_SingleEventResX
        {
            get { return ResourceManager.GetString("DB_SingleEventResX", Culture); }
        }

        public static string DB_VariableFilterResX
        {
            get { return ResourceManager.GetString("DB_VariableFilterResX", Culture); }
        }

        public static string OLEDB_SettingsShortResX
        {
            get { return ResourceManager.GetString("OLEDB_SettingsShortResX", Culture); }
        }

        public static string WinCCOLEDB_ArchiveLanguageComboBox_ChineseResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ArchiveLanguageComboBox_ChineseResX", Culture); }
        }

        public static string WinCCOLEDB_ArchiveLanguageComboBox_ItalianResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ArchiveLanguageComboBox_ItalianResX", Culture); }
        }

        public static string WinCCOLEDB_ArchiveLanguageComboBox_JapaneseResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ArchiveLanguageComboBox_JapaneseResX", Culture); }
        }

        public static string WinCCOLEDB_ArchiveLanguagelabelResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ArchiveLanguagelabelResX", Culture); }
        }

        public static string WinCCOLEDB_ArchiveSettingsResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ArchiveSettingsResX", Culture); }
        }

        public static string WinCCOLEDB_ArchiveVariableGroupBoxResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ArchiveVariableGroupBoxResX", Culture); }
        }

        public static string WinCCOLEDB_BehaviorOfFirstTransferResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_BehaviorOfFirstTransferResX", Culture); }
        }

        public static string WinCCOLEDB_ComputerNameLabel_ServerResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ComputerNameLabel_ServerResX", Culture); }
        }

        public static string WinCCOLEDB_CycleTimeLabelResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_CycleTimeLabelResX", Culture); }
        }

        public static string WinCCOLEDB_CyclicandContinuouslyRadioButtonResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_CyclicandContinuouslyRadioButtonResX", Culture); }
        }

        public static string WinCCOLEDB_DeSelectAllButtonResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_DeSelectAllButtonResX", Culture); }
        }

        public static string WinCCOLEDB_DeSelectOneButtonResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_DeSelectOneButtonResX", Culture); }
        }

        public static string WinCCOLEDB_FromLabelResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_FromLabelResX", Culture); }
        }

        public static string WinCCOLEDB_GroupSettingsHeadingResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_GroupSettingsHeadingResX", Culture); }
        }

        public static string WinCCOLEDB_MaximumTimeLabelResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_MaximumTimeLabelResX", Culture); }
        }

        public static string WinCCOLEDB_ProjectNameLabelResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ProjectNameLabelResX", Culture); }
        }

        public static string WinCCOLEDB_ProviderConfigurationGroupBoxResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ProviderConfigurationGroupBoxResX", Culture); }
        }

        public static string WinCCOLEDB_SelectAllButtonResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_SelectAllButtonResX", Culture); }
        }

        public static string WinCCOLEDB_SelectOneButtonResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_SelectOneButtonResX", Culture); }
        }

        public static string WinCCOLEDB_StartupBehaviorResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_StartupBehaviorResX", Culture); }
        }

        public static string WinCCOLEDB_StationNameResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_StationNameResX", Culture); }
        }

        public static string WinCCOLEDB_TimeSettingsResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_TimeSettingsResX", Culture); }
        }

        public static string WinCCOLEDB_TimeSpanResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_TimeSpanResX", Culture); }
        }

        public static string WinCCOLEDB_TimeZoneforConsumerLabelResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_TimeZoneforConsumerLabelResX", Culture); }
        }

        public static string WinCCOLEDB_TimeZonefordataofOPCVariablesLabelResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_TimeZonefordataofOPCVariablesLabelResX", Culture); }
        }

        public static string WinCCOLEDB_ToLabelResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_ToLabelResX", Culture); }
        }

        public static string WinCCOLEDB_TransferCurrentArchiveValuesResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_TransferCurrentArchiveValuesResX", Culture); }
        }

        public static string WinCCOLEDB_TriggeredandContinuouslyRadioButtonResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_TriggeredandContinuouslyRadioButtonResX", Culture); }
        }

        public static string WinCCOLEDB_WinCCXMLProjectFilelabelResX
        {
            get { return ResourceManager.GetString("WinCCOLEDB_WinCCXMLProjectFilelabelResX", Culture); }
        }
    }
}
