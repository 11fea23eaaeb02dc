/*
 * Builds the business logic for a core object by wrapping a new
 * GroupSettingsArchiveDataPropertyAdapter in a GroupSettingsArchiveDataForwarder. The forwarder is
 * registered on the core object under the given service cookie before it is returned, so the core
 * object must implement IBusinessLogicConnector.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.Data;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    public class GroupSettingsArchiveDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory Members

        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            //The first parameter denotes the Property object.
            //Second parameter denotes the way the property is accessed.
            GroupSettingsArchiveDataPropertyAdapter groupSettingsArchiveDataPropertyAdap = new GroupSettingsArchiveDataPropertyAdapter();
            // Each call creates its own adapter and forwarder pair, so nothing is shared between
            // core objects.
            GroupSettingsArchiveDataForwarder groupSettingsArchiveDataForwarder = new GroupSettingsArchiveDataForwarder(groupSettingsArchiveDataPropertyAdap, coreObject);
            // The explicit cast throws InvalidCastException if the core object does not implement
            // IBusinessLogicConnector.
            IBusinessLogicConnector blConnector = (IBusinessLogicConnector)coreObject;
            blConnector.SetBusinessLogic(serviceCookie, groupSettingsArchiveDataForwarder);

            return groupSettingsArchiveDataForwarder;
        }

        #endregion
    }
}
