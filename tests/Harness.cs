/*
 * Helpers shared by the test classes. They locate files in the Data folder beside the test
 * assembly, open an editor through the EditObject command, find controls by name, and read the
 * attribute sets and property adapters of core objects. They also drive the next modal dialog from
 * the WinForms idle loop. Test parallelization is disabled for the whole assembly, so tests never
 * run concurrently against process-wide WinForms state such as Application.Idle and
 * Application.OpenForms.
 */
using System;
using System.IO;
using System.Windows.Forms;
using OledbHost;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Opens the plug-in's editors the way the host does and finds their controls.
    /// </summary>
    internal static class Harness
    {
        internal const string ModelData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.";

        internal static string DataFile(string name)
        {
            return Path.Combine(Path.GetDirectoryName(typeof(Harness).Assembly.Location), "Data", name);
        }

        /// <summary>
        /// Gives the command target Application.EditObject for the object and returns the editor it opened.
        /// </summary>
        internal static Control OpenEditor(OledbProject project, Func<ICommand, CommandResult> execute, ICoreObject coreObject)
        {
            // The handler keeps the control of the last view opened while the command runs, and it
            // is removed before the assert, so views opened later are ignored. If no view opens,
            // an Ok result returns null.
            Control editor = null;
            Action<IViewStarter, string> opened = (starter, title) => editor = starter.Control;
            project.ViewService.ViewOpened += opened;
            CommandResult result = execute(new Command("Application.EditObject", coreObject));
            project.ViewService.ViewOpened -= opened;
            Assert.Equal(CommandReturnCodes.Ok, result.ReturnCode);
            return editor;
        }

        internal static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants and takes the first match. If nothing matches, indexing the
            // empty array throws IndexOutOfRangeException; a match of another type throws
            // InvalidCastException.
            return (T)root.Controls.Find(name, true)[0];
        }

        internal static T Attributes<T>(ICoreObject coreObject)
        {
            return (T)coreObject.GetAttributeSet(typeof(T));
        }

        internal static IPropertyAdapter Property(ICoreObject coreObject, string name)
        {
            return ((IPropertyContainer)((IServiceProvider)coreObject).GetService(typeof(IPropertyContainer)))[name];
        }

        /// <summary>
        /// Runs the action once the modal dialog that opens next is shown.
        /// </summary>
        internal static void WhenDialogShown(Action<Form> action)
        {
            EventHandler onIdle = null;
            // The handler removes itself before running the action, so the action runs once and
            // only after a modal form is open. Idle is raised only while a message loop runs, such
            // as the one ShowDialog starts.
            onIdle = (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal)
                    {
                        Application.Idle -= onIdle;
                        action(form);
                        return;
                    }
                }
            };
            Application.Idle += onIdle;
        }
    }
}
