/*
 * Builds the group-options business logic for a core object. An OledbGroupOptionsExtender is
 * created for that core object and held by a BaseDataLogic typed as IPropertyContainerExtender.
 * The data logic is then registered on the core object under the service cookie and returned.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.Basics.DataBinding;
using System.ComponentModel.Design;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.Data;
namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    public class OledbGroupOptionsLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory Members

        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            
            OLEDBGroupOptionsPropertyAdapter oledbGroupOptionsPropertyAdapter = new OLEDBGroupOptionsPropertyAdapter(coreObject);
            // This extender is the object the data logic exposes as its
            // IPropertyContainerExtender.
            OledbGroupOptionsExtender oledbGroupOptionsExt = new OledbGroupOptionsExtender(coreObject);
            //Data added into group.
            BaseDataLogic<IPropertyContainerExtender> oledbGroupOptions = new BaseDataLogic<IPropertyContainerExtender>(oledbGroupOptionsExt, coreObject);
            
            // The explicit cast throws InvalidCastException if the core object does not implement
            // IBusinessLogicConnector.
            IBusinessLogicConnector blConnector = (IBusinessLogicConnector)coreObject;
            //bind the data object, with the business logic.
            blConnector.SetBusinessLogic(serviceCookie, oledbGroupOptions);

            // The returned object is the same instance that was just registered under the cookie.
            return oledbGroupOptions;
        }

        #endregion
    }
}
