/*
 * Holds one shared instance, created when the class is initialized and reached through
 * SingletonInstance, which hands out the table of data type names. DataTypeList builds a fresh
 * 24-entry array on each call, so a caller may keep or change its copy without affecting others.
 * OpcdaItemBrowser indexes this array by an item's canonical data type.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// Knowledge about the data servers the product connects to.
    /// </summary>
    public class ServerConnectionManager
    {
        private static readonly ServerConnectionManager s_SingletonInstance = new ServerConnectionManager();

        /// <summary>
        /// Private, so the static field holds the only instance that can exist.
        /// </summary>
        private ServerConnectionManager()
        {
        }

        public static ServerConnectionManager SingletonInstance
        {
            get { return s_SingletonInstance; }
        }

        /// <summary>
        /// The data type names; a name's index is its VARTYPE number.
        /// </summary>
        public string[] DataTypeList()
        {
            // Entries 0 to 14 and 16 to 23 carry a VT_ name, while entry 15 is the fallback text
            // "Unknown Datatype", which callers use for out-of-range numbers.
            return new[]
            {
                "not specified (VT_EMPTY)", "Null (VT_NULL)", "2-byte signed int (VT_I2)", "4-byte signed int (VT_I4)",
                "4-byte real (VT_R4)", "8-byte real (VT_R8)", "Currency (VT_CY)", "Date (VT_DATE)",
                "OLE/Binary Automation string (VT_BSTR)", "IDispatch (VT_DISPATCH)", "SCODE (VT_ERROR)",
                "Boolean; True=-1, False=0 (VT_BOOL)", "VARIANT FAR* (VT_VARIANT)", "IUnknown FAR* (VT_UNKNOWN)",
                "16-byte fixed point (VT_DECIMAL)", "Unknown Datatype", "signed char (VT_I1)", "Unsigned char (VT_UI1)",
                "Unsigned short (VT_UI2)", "Unsigned int (VT_UI4)", "8 byte signed int(VT_I8)", "unsigned 64-bit int(VT_UI8)",
                "signed machine int(VT_INT)", "unsigned machine int(VT_UINT)"
            };
        }
    }
}
