using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Models;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// The PropertyAdapter binds the UI semantic model, not the data model.
    /// </summary>
    internal class ProjectFileTextBoxPropertyAdapter : DefaultAdapter
    {
        public ProjectFileTextBoxPropertyAdapter() { }

        /// <summary>
        /// This Property holds the Property name.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                // Must equal, character for character, the name the forwarder compares against,
                // since that match is an ordinal string equality.
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ProjectFile";
            }
        }

        public override bool Enable
        {
            get
            {
                // Always false, so the bound project file box stays disabled.
                return false;
            }
        }
    }
}
