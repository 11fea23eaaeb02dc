using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB
{
    /// <summary>
    /// Command target for the OLEDB provider
    /// </summary>
    public class ProviderCommandTarget : CommandTargetBase
    {
        // local constant strings
        private const string m_ProviderConfigView = "WinCC OLEDB Provider Configuration View";

        /// <summary>
        /// Only Application.EditObject opens the provider configuration view. Any other command ID
        /// does nothing and still reports Ok.
        /// </summary>
        public override CommandResult Execute(ICommand command)
        {
            // check whether the command or the command id are valid
            if (command == null)
            {
                throw new System.ArgumentNullException("command");
            }

            // The result starts as Ok and is passed by ref, so LoadConfigurationView can replace
            // it.
            CommandResult result = new CommandResult(CommandReturnCodes.Ok);
            string sCurrentCommand = command.CommandID;
            // This is an exact, case-sensitive comparison of the command ID.
            if (sCurrentCommand == CommandsList.ApplicationEditObject)
            {
                // Load provider Configuration view
                LoadConfigurationView(command, ref result, ViewIds.ProviderView, m_ProviderConfigView, true);
            }
            return result;
        }
    }
}
