/*
 * Pairs one ProjectNameTextBoxPropertyAdapter with a core object so the binding layer can find
 * that adapter by name through the indexer. Any name other than the adapter's PropertyName yields
 * null.
 */
using System;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.Data;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// This class will be invoked/called when object is changed.
    /// </summary>
    internal class ProjectNameTextBoxForwarder : ForwarderBase, IBusinessLogicObject
    {
        /// <summary>
        /// The single adapter served by the indexer; the adapter's constructor needs the core
        /// object, so it is built before this forwarder.
        /// </summary>
        ProjectNameTextBoxPropertyAdapter m_ProjectNameTextBoxPropertyAdap = null;
        private ICoreObject m_CoreObject;

        public ProjectNameTextBoxForwarder(ProjectNameTextBoxPropertyAdapter projectNameTextBoxPropertyAdap, ICoreObject coreObject)
        {
            m_ProjectNameTextBoxPropertyAdap = projectNameTextBoxPropertyAdap;
            m_CoreObject = coreObject;
        }

        public event EventHandler ObjectChanged;

        public override IPropertyAdapter this[string name]
        {
            get
            {
                // The exact, case-sensitive match on the adapter's fully qualified property name
                // is the only path to a non-null result.
                if (name == m_ProjectNameTextBoxPropertyAdap.PropertyName)
                {
                    return m_ProjectNameTextBoxPropertyAdap;
                }
                return null;
            }
        }

        /// <summary>
        /// Setting this replaces only the stored core object; the adapter still works against the
        /// core object it was constructed with.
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
    }
}
