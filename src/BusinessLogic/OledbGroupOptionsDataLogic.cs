using System;
using System.ComponentModel.Design;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Models;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Events;


namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// Class to hold the information of GroupOptions.
    /// </summary>
    public class OledbGroupOptionsDataLogic : IBusinessLogicObject, IServiceProvider
    {
        /// <summary>
        /// Handed out unchanged on every IPropertyContainerExtender request, so all callers share
        /// this one instance.
        /// </summary>
        private OledbGroupOptionsExtender m_OledbGroupOptionsExt;
        private ICoreObject m_CoreObject;

        /// <summary>
        /// To initialize the Controls.
        /// </summary>
        public OledbGroupOptionsDataLogic(OledbGroupOptionsExtender oledbGroupOptionsExt, ICoreObject coreObject)
        {
            m_OledbGroupOptionsExt = oledbGroupOptionsExt;
            CoreObject = coreObject;
        }

        /// <summary>
        /// To get the core object.
        /// </summary>
        public ICoreObject CoreObject
        {
            get
            {
                return m_CoreObject;
            }
            set
            {
                m_CoreObject = value;
            }
        }

        /// <summary>
        /// Gets the requested service.
        /// </summary>
        /// <param name="serviceType">Type service to get.</param>
        /// <returns>If successful the service else null</returns>
        public object GetService(Type serviceType)
        {
            // Exact type match: only a request for IPropertyContainerExtender itself gets the
            // extender; a derived or base interface, or any other service, gets null.
            if (serviceType == typeof(IPropertyContainerExtender))
            {
                return m_OledbGroupOptionsExt;
            }
            return null;
        }
    }
}
