using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB
{
    /// <summary>
    /// Command target for provider mapping view opening
    /// </summary>
    public class ProviderConnectionCommandTarget : CommandTargetBase
    {
        // local constant strings
        private const string m_ProviderMappingView = "OLEDB Provider Mapping View";
        /// <summary>
        /// This has the same text as ViewIds.ProviderConnectionMappingView, but it is a separate
        /// constant. Changing one leaves the other as it is.
        /// </summary>
        private const string m_ProviderMappingViewId = "Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.ProviderConnectionView";

        /// <summary>
        /// Executes the requested command action
        /// </summary>
        /// <param name="command">The corresponding command</param>
        /// <returns>The result of the command execution</returns>
        public override CommandResult Execute(ICommand command)
        {
            // check whether the command or the command id are valid
            if (command == null)
            {
                throw new System.ArgumentNullException("command");
            }

            // The result starts as Ok. LoadConnectionView gets it by ref and may replace it, while
            // unmatched commands return it unchanged.
            CommandResult result = new CommandResult(CommandReturnCodes.Ok);
            string sCurrentCommand = command.CommandID;

            // Only Application.EditObject opens the mapping view, and any other command ID is
            // ignored without an error result.
            if (sCurrentCommand == CommandsList.ApplicationEditObject)
            {
                // Load Connection view
                LoadConnectionView(command, ref result, m_ProviderMappingViewId, m_ProviderMappingView);
            }


            return result;
        }
    }
}
