using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
    /// <summary>
    /// OLEDB provider configuration view starter
    /// </summary>
    public class ProviderStarter : ViewStarterBase
    {
        /// <summary>
        /// Gets the view control
        /// If the view user control is null, a new control is created
        /// and initialized, otherwise the existing
        /// control is used
        /// </summary>
        public override System.Windows.Forms.Control Control
        {
            get
            {
                // The control is built on the first get from BaseCoreObject and then reused. Later
                // gets never build a second control while ViewUserControl is set.
                if (ViewUserControl == null)
                {
                    ViewUserControl = new WinCCOLEDBProviderConfiguration(this.BaseCoreObject);
                }
                return ViewUserControl;
            }
        }
    }
}
