/*
 * Builds the business logic for a core object by wrapping a new
 * GroupSettingsTimeZonePropertyAdapter in a GroupSettingsTimeZoneForwarder. The forwarder is
 * registered on the core object under the given service cookie and then returned, which requires
 * the core object to implement IBusinessLogicConnector.
 */
using System.ComponentModel.Design;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.Data;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    public class GroupSettingsTimeZoneDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory Members

        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            //The first parameter denotes the Property object.
            //Second parameter denotes the way the property is accessed.
            GroupSettingsTimeZonePropertyAdapter groupSettingsTimeZonePropertyAdap = new GroupSettingsTimeZonePropertyAdapter();
            // A fresh adapter and forwarder are created on every call, one pair per core object.
            GroupSettingsTimeZoneForwarder groupSettingsTimeZoneForwarder = new GroupSettingsTimeZoneForwarder(groupSettingsTimeZonePropertyAdap, coreObject);
            // The explicit cast throws InvalidCastException when the core object does not
            // implement IBusinessLogicConnector.
            IBusinessLogicConnector blConnector = (IBusinessLogicConnector)coreObject;
            blConnector.SetBusinessLogic(serviceCookie, groupSettingsTimeZoneForwarder);

            return groupSettingsTimeZoneForwarder;
        }

        #endregion
    }
}
