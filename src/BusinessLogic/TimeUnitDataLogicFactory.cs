/*
 * Builds the time-unit business logic for a core object. A new TimeUnitPropertyAdapter is wrapped
 * in a ForwarderBase, held by a BaseDataLogic typed as IPropertyContainerForwarder, registered on
 * the core object under the service cookie, and returned.
 */
using System.ComponentModel.Design;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.Data;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    public class TimeUnitDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory Members

        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            TimeUnitPropertyAdapter timeUnitPropertyAdapter = new TimeUnitPropertyAdapter();
            ForwarderBase forwarder = new ForwarderBase(timeUnitPropertyAdapter);

            // The data logic exposes the forwarder, through which the time-unit adapter is
            // reached.
            BaseDataLogic<IPropertyContainerForwarder> timeUnitDataLogic = new BaseDataLogic<IPropertyContainerForwarder>(forwarder, coreObject);


            // The explicit cast throws InvalidCastException if the core object does not implement
            // IBusinessLogicConnector.
            IBusinessLogicConnector blConnector = (IBusinessLogicConnector)coreObject;

            blConnector.SetBusinessLogic(serviceCookie, timeUnitDataLogic);

            return timeUnitDataLogic;
        }

        #endregion
    }
}
