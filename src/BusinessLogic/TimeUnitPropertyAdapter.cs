/*
 * Binds the time-unit attribute to a combo box whose choices are the update-rate units held by
 * CommonHelper's singleton.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System.ComponentModel;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;


namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    class TimeUnitPropertyAdapter : DefaultAdapter
    {
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit";
            }
        }

        public override TypeConverter TypeConverter
        {
            get
            {
                // A new converter is built on every read, so it lists whatever units the singleton
                // holds at that moment.
                return new ComboTypeConverter(CommonHelper.SingletonInstance.UpdateRateUnits, true);
            }
        }
    }
}
