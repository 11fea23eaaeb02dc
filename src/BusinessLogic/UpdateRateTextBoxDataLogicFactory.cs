/*
 * Builds the update-rate text box logic from two adapters that already exist in the core object's
 * property container, the time-unit one and the update-time one, so the result depends on those
 * entries being present when this factory runs. The new UpdateRateTextBoxPropertyAdapter is
 * wrapped in an ExtenderBase and a BaseDataLogic, registered on the core object under the service
 * cookie, and returned.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Models;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.Data;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    public class UpdateRateTextBoxDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory Members

        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
           // The container may be null; in that case both adapters below stay null and are passed
           // on as null.
           Siemens.Automation.Basics.DataBinding.IPropertyContainer pcontainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
           IPropertyAdapter timeUnitPropertyAdapter = null;
           IPropertyAdapter updateTimePropertyAdapter = null;
           if (pcontainer != null)
           {
               // The as cast yields null if the entry exists but is not an IPropertyAdapter, just
               // as for a missing entry.
               timeUnitPropertyAdapter = pcontainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit"] as IPropertyAdapter;
               updateTimePropertyAdapter = pcontainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime"] as IPropertyAdapter;
           }
 
            // Both lookups finish before this adapter is built, so it receives whatever adapters,
            // possibly null, were found.
            UpdateRateTextBoxPropertyAdapter updateRateTextBoxPropertyAdapter = new UpdateRateTextBoxPropertyAdapter(timeUnitPropertyAdapter, updateTimePropertyAdapter);
            ExtenderBase extenderBase = new ExtenderBase(updateRateTextBoxPropertyAdapter);

            BaseDataLogic<IPropertyContainerExtender> updateRateTextBoxDataLogic = new BaseDataLogic<IPropertyContainerExtender>(extenderBase, coreObject);


            // The explicit cast throws InvalidCastException when the core object does not
            // implement IBusinessLogicConnector.
            IBusinessLogicConnector blConnector = (IBusinessLogicConnector)coreObject;

            blConnector.SetBusinessLogic(serviceCookie, updateRateTextBoxDataLogic);

            return updateRateTextBoxDataLogic;
        }

        #endregion
    }
}
