using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB
{
    /// <summary>
    /// Command target for the OLEDB provider settings
    /// </summary>
    public class SettingsCommandTarget : CommandTargetBase
    {
        // local constant strings
        private const string m_SettingsView = "WinCC OLEDB Settings View";

        /// <summary>
        /// Execute API for opening the coresponging SettingsView
        /// </summary>
        /// <param name="command">Incoming command identifier</param>
        /// <returns>Opens the SettingsView if the command is valid</returns>
        public override CommandResult Execute(ICommand command)
        {
            // check whether the command or the command id are valid
            if (command == null)
            {
                // A null command throws, but a command whose ID matches nothing just returns Ok.
                throw new System.ArgumentNullException("command");
            }

            // The result starts as Ok and is passed by ref, so LoadSettingsView can overwrite it
            // with its own outcome.
            CommandResult result = new CommandResult(CommandReturnCodes.Ok);
            string sCurrentCommand = command.CommandID;
            // Only Application.EditObject opens the settings view, passing the view ID, the view
            // title and the "OLEDB_SettingsShortResX" string. Other IDs return Ok without opening
            // anything.
            if (sCurrentCommand == CommandsList.ApplicationEditObject)
            {
                // Command to launch the SettignsView
                LoadSettingsView(command, ref result, ViewIds.SettingsView, m_SettingsView, "OLEDB_SettingsShortResX");
            }
            return result;
        }
    }
}
