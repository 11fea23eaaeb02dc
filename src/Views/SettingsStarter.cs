/*
 * Supplies a settings view control, building it from the inherited working context and core object
 * on first read of Control and reusing it afterwards.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.UI.Controls;
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
    public class SettingsStarter : ViewStarterBase
    {
        public override Control Control
        {
            get
            {
                // WorkingContext and BaseCoreObject are only read here, so they must be set before
                // the first read.
                if (ViewUserControl == null)
                {
                    ViewUserControl = new WinCCOLEDBGroupSettings(WorkingContext, BaseCoreObject);
                }
                return ViewUserControl;
            }
        }

        public SettingsStarter()
        {
        }
    }
}
