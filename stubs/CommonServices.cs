// Stand-in for the engineering platform's commands (Siemens.Automation.CommonServices) and its view
// service (Siemens.Automation.FrameApplication): only what the plug-in and its host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CommonServices
{
    public enum CommandReturnCodes
    {
        Ok,
        Failed,
        NotHandled
    }

    public class CommandResult
    {
        public CommandResult(CommandReturnCodes returnCode)
        {
            ReturnCode = returnCode;
        }

        public CommandReturnCodes ReturnCode { get; set; }
    }

    public interface ICommand
    {
        string CommandID { get; }
        IList CommandObjects { get; }
    }

    /// <summary>
    /// A command the host sends to a command target.
    /// </summary>
    public class Command : ICommand
    {
        public Command(string commandId, params object[] commandObjects)
        {
            CommandID = commandId;
            CommandObjects = commandObjects;
        }

        public string CommandID { get; private set; }
        public IList CommandObjects { get; private set; }
    }

    public static class ServiceProviderHelper
    {
        public static object AccessService(object serviceProvider, Type serviceType)
        {
            IServiceProvider provider = serviceProvider as IServiceProvider;
            return provider != null ? provider.GetService(serviceType) : null;
        }
    }
}

namespace Siemens.Automation.FrameApplication
{
    /// <summary>
    /// A view the host opens for a core object.
    /// </summary>
    public interface IViewStarter : IServiceProvider
    {
        ICoreObject BaseCoreObject { get; set; }
        IWorkingContext WorkingContext { get; set; }
        Control Control { get; }
    }

    /// <summary>
    /// The host's view service: opens the view registered under a view id for a core object.
    /// </summary>
    public class ViewService
    {
        private readonly Dictionary<string, Type> m_Starters = new Dictionary<string, Type>();
        private readonly IWorkingContext m_WorkingContext;

        public ViewService(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
        }

        /// <summary>
        /// Raised with the opened starter and the view's title; the host shows starter.Control.
        /// </summary>
        public event Action<IViewStarter, string> ViewOpened;

        public void RegisterView(string viewId, Type starterType)
        {
            m_Starters[viewId] = starterType;
        }

        public IViewStarter OpenView(string viewId, ICoreObject coreObject, string title)
        {
            Type starterType;
            if (!m_Starters.TryGetValue(viewId, out starterType))
            {
                return null;
            }
            IViewStarter starter = (IViewStarter)Activator.CreateInstance(starterType);
            starter.BaseCoreObject = coreObject;
            starter.WorkingContext = m_WorkingContext;
            if (ViewOpened != null)
            {
                ViewOpened(starter, title);
            }
            return starter;
        }
    }
}
