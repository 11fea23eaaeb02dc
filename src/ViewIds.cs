/*
 * Holds the identifier strings of the provider, settings and provider connection mapping views;
 * the private constructor prevents instances.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB
{
    sealed class ViewIds
    {
        internal const string ProviderView = "Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.ProviderView";
        internal const string SettingsView = "Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.SettingsView";

        internal const string ProviderConnectionMappingView = "Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.ProviderConnectionView";

        private ViewIds()
        {
        }
    }
}
