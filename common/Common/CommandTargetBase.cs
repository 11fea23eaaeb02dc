using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Base of the view starters: holds the view's control, its core object and the working context.
    /// </summary>
    public abstract class ViewStarterBase : IViewStarter
    {
        protected Control ViewUserControl { get; set; }

        public ICoreObject BaseCoreObject { get; set; }

        public IWorkingContext WorkingContext { get; set; }

        public abstract Control Control { get; }

        public virtual object GetService(Type serviceType)
        {
            if (typeof(ICoreObject) == serviceType)
            {
                return BaseCoreObject;
            }
            return WorkingContext != null ? WorkingContext.GetService(serviceType) : null;
        }
    }

    /// <summary>
    /// Base of the command targets: opens the views of the edited object through the host's view service.
    /// </summary>
    public abstract class CommandTargetBase : IDlc
    {
        public IWorkingContext WorkingContext { get; private set; }

        public bool Attach(IWorkingContext workingContext)
        {
            WorkingContext = workingContext;
            return true;
        }

        public abstract CommandResult Execute(ICommand command);

        /// <summary>
        /// Opens the configuration view of the command's object.
        /// </summary>
        /// <param name="command">The command with one core object</param>
        /// <param name="result">Failed when the command has no single object or no view is registered</param>
        /// <param name="viewId">The registered view id</param>
        /// <param name="viewName">The view's title</param>
        /// <param name="singleObject">Whether the view edits the single command object</param>
        protected void LoadConfigurationView(ICommand command, ref CommandResult result, string viewId, string viewName, bool singleObject)
        {
            OpenView(command, ref result, viewId, viewName);
        }

        /// <summary>
        /// Opens the settings view of the command's object, titled with the text of a resource key.
        /// </summary>
        protected void LoadSettingsView(ICommand command, ref CommandResult result, string viewId, string viewName, string titleResourceKey)
        {
            string title = Resources.ResourceManager.GetString(titleResourceKey, Resources.Culture);
            OpenView(command, ref result, viewId, title ?? viewName);
        }

        /// <summary>
        /// Opens the connection view of the command's object.
        /// </summary>
        protected void LoadConnectionView(ICommand command, ref CommandResult result, string viewId, string viewName)
        {
            OpenView(command, ref result, viewId, viewName);
        }

        private void OpenView(ICommand command, ref CommandResult result, string viewId, string title)
        {
            ICoreObject coreObject = null;
            if (command.CommandObjects != null && command.CommandObjects.Count == 1)
            {
                coreObject = command.CommandObjects[0] as ICoreObject
                    ?? ServiceProviderHelper.AccessService(command.CommandObjects[0], typeof(ICoreObject)) as ICoreObject;
            }
            ViewService viewService = WorkingContext != null ? WorkingContext.GetService(typeof(ViewService)) as ViewService : null;
            if (coreObject == null || viewService == null || viewService.OpenView(viewId, coreObject, title) == null)
            {
                result = new CommandResult(CommandReturnCodes.Failed);
            }
        }
    }
}
