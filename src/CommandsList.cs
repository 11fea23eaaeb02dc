namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB
{
    /// <summary>
    /// Defines constatns for standard command identifiers
    /// </summary>
    internal class CommandsList
    {
        // Edit object
        internal const string ApplicationEditObject = "Application.EditObject";

        /// <summary>
        /// The private constructor stops this constants-only class from being created.
        /// </summary>
        private CommandsList()
        {
        }
    }
}
