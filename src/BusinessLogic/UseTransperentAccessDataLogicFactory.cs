namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.BusinessLogic;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

    /// <summary>
    /// DataLogic class to connet the object and backend for <see cref="Siemens.Automation.ObjectFrame.ICoreObject"/> associate with .NET control <see cref="Siemens.Welrator.Hmi.WinCCIDB.CommonControls.CompositeControls.UseTransperentAccessCompositeCheckBox"/>.
    /// </summary>
    public class UseTransperentAccessDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region Methods

        /// <summary>
        /// Creates a new instance of <see cref="Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject"/>
        /// for given <see cref="Siemens.Automation.ObjectFrame.ICoreObject"/> object.
        /// </summary>
        /// <param name="coreObject">Core object created by <see cref="Siemens.Automation.ObjectFrame.ICoreObjectFactory"/>.</param>
        /// <param name="serviceCookie">Cookie from .NET control designer services.</param>
        /// <returns>A <see cref="Siemens.Automation.ObjectFrame.BusinessLogic.IBusinessLogicObject"/> object.</returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            // Both the adapter and the forwarder hold the same core object passed in here.
            UseTransperentAccessPropertyAdapter propertyAdapter = new UseTransperentAccessPropertyAdapter(coreObject);
            UseTransperentAccessForwarder useTransperentAccessBLO = new UseTransperentAccessForwarder(propertyAdapter, coreObject);

            // The cast throws InvalidCastException if the core object lacks
            // IBusinessLogicConnector. A null core object reaches SetBusinessLogic and fails
            // there.
            IBusinessLogicConnector businessLogicConnector = (IBusinessLogicConnector)coreObject;
            // Registration comes last, so the connector is only given a fully built forwarder for
            // this cookie.
            businessLogicConnector.SetBusinessLogic(serviceCookie, useTransperentAccessBLO);

            // The return value is the same instance the connector holds.
            return useTransperentAccessBLO;
        }
        #endregion
    }
}
