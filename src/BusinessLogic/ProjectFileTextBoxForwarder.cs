/*
 * Pairs one ProjectFileTextBoxPropertyAdapter with a core object so the binding layer can look
 * that adapter up by name through the indexer. Only the adapter's own PropertyName matches, and
 * any other name yields null.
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
    internal class ProjectFileTextBoxForwarder : ForwarderBase, IBusinessLogicObject
    {
        /// <summary>
        /// The single adapter exposed by this forwarder; its PropertyName is compared on each
        /// indexer lookup.
        /// </summary>
        ProjectFileTextBoxPropertyAdapter m_ProjectFileTextBoxPropertyAdap = null;
        private ICoreObject m_CoreObject;

        public ProjectFileTextBoxForwarder(ProjectFileTextBoxPropertyAdapter projectFileTextBoxPropertyAdap, ICoreObject coreObject)
        {
            m_ProjectFileTextBoxPropertyAdap = projectFileTextBoxPropertyAdap;
            m_CoreObject = coreObject;
        }

        public event EventHandler ObjectChanged;

        public override IPropertyAdapter this[string name]
        {
            get
            {
                // The comparison is ordinal and case-sensitive, so names must match exactly.
                if (name == m_ProjectFileTextBoxPropertyAdap.PropertyName)
                {
                    return m_ProjectFileTextBoxPropertyAdap;
                }

                return null;
            }
        }

        /// <summary>
        /// Replacing the core object changes only this field; the adapter keeps no reference to it.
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
