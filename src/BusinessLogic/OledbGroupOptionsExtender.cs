using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;


namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    ///<summary>
    /// the object represents the group options
    ///</summary>
    public class OledbGroupOptionsExtender : ExtenderBase
    {
        #region Public method
        ///<summary>
        ///the constractor used to construct the instance
        ///</summary>
        ///<param name="corObject">the icoreobject that currently bound with this instance</param>
        public OledbGroupOptionsExtender(ICoreObject corObject)
        {
            // The adapter reads and writes the group option through this core object.
            PropAdapter = new OLEDBGroupOptionsPropertyAdapter(corObject);
        }

        #endregion

        #region Test

        /// <summary>
        /// Extender
        /// </summary>
        internal const string Ext = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt";

        #endregion Test


    }
}
