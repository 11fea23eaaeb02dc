// Stand-in for the engineering platform (Siemens.Automation.Basics): working context, DLC contract,
// multi-language texts and error information, only as far as the WinCC OLEDB plug-in uses them.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Siemens.Automation.Basics
{
    /// <summary>
    /// Context of the engineering session; serves the host's services.
    /// </summary>
    public interface IWorkingContext : IServiceProvider
    {
    }

    /// <summary>
    /// Dynamically loaded component of the host.
    /// </summary>
    public interface IDlc
    {
        bool Attach(IWorkingContext workingContext);
    }

    public enum PreDetachResults
    {
        Yes,
        No
    }

    /// <summary>
    /// The host's working context: a plain service table.
    /// </summary>
    public class WorkingContext : IWorkingContext
    {
        private readonly Dictionary<Type, object> m_Services = new Dictionary<Type, object>();

        public void AddService(Type serviceType, object service)
        {
            m_Services[serviceType] = service;
        }

        public object GetService(Type serviceType)
        {
            object service;
            return m_Services.TryGetValue(serviceType, out service) ? service : null;
        }
    }

    /// <summary>
    /// A text resolved through the resource manager of the named assembly.
    /// </summary>
    public class MultiLanguageString
    {
        private readonly string m_Text;

        public MultiLanguageString(string key, string assemblyName, string resourceBaseName)
        {
            ResourceManager resourceManager = new ResourceManager(resourceBaseName, Assembly.Load(assemblyName));
            m_Text = resourceManager.GetString(key) ?? key;
        }

        private MultiLanguageString(string text)
        {
            m_Text = text;
        }

        public static implicit operator MultiLanguageString(string text)
        {
            return text == null ? null : new MultiLanguageString(text);
        }

        public override string ToString()
        {
            return m_Text;
        }
    }

    public enum ErrorState
    {
        NoError,
        Warning,
        Error
    }

    public interface IErrorInfo
    {
        ErrorState ErrorState { get; set; }
        string ErrorDescription { get; set; }
    }

    /// <summary>
    /// Plain error information handed to a validation.
    /// </summary>
    public class ErrorInfo : IErrorInfo
    {
        public ErrorState ErrorState { get; set; }
        public string ErrorDescription { get; set; }
    }
}
