/*
 * Lets the binding layer look up the archive-type adapter by property name; this is the single
 * adapter handed to the constructor. It also carries the core object that adapter belongs to,
 * which callers may replace.
 */
using System;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    internal class GroupSettingsArchiveDataForwarder : ForwarderBase, IBusinessLogicObject
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="groupSettingsArchiveDataAdap"></param>
        /// <param name="coreObject"></param>
        public GroupSettingsArchiveDataForwarder(
            GroupSettingsArchiveDataPropertyAdapter groupSettingsArchiveDataAdap,
            ICoreObject coreObject)
        {
            m_GroupSettingsArchiveDataAdap = groupSettingsArchiveDataAdap;
            m_CoreObject = coreObject;
        }

        #endregion Constructor

        #region Public(IBusinessLogicObject) Methods and Properties
        /// <summary>
        /// ObjectChanged
        /// </summary>
        public event EventHandler ObjectChanged;

        /// <summary>
        /// Get the supported propertyadapter
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public override Siemens.Automation.Basics.DataBinding.IPropertyAdapter this[string name]
        {
            get
            {
                // The comparison is exact and case-sensitive against the adapter's PropertyName.
                // Any other name, including the same text in other casing, yields null.
                if (name == m_GroupSettingsArchiveDataAdap.PropertyName)
                    return m_GroupSettingsArchiveDataAdap;
                else
                    return null;
            }
        }

        public ICoreObject CoreObject
        {
            get { return m_CoreObject; }
            // The setter only swaps the stored core object; the held adapter is neither replaced
            // nor told about the change.
            set { m_CoreObject = value; }
        }

        #endregion Public Method and Properties

        #region Private Member

        private GroupSettingsArchiveDataPropertyAdapter m_GroupSettingsArchiveDataAdap;
        private ICoreObject m_CoreObject; //The storage used to save the current IcoreObject

        #endregion Private Member
    }
}
