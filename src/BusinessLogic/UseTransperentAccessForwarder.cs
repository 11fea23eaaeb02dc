/*
 * Pairs one UseTransperentAccessPropertyAdapter with a core object so the binding layer can look
 * that adapter up by name through the indexer. The adapter's PropertyName is the only name that
 * returns a non-null result.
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
    internal class UseTransperentAccessForwarder : ForwarderBase, IBusinessLogicObject
    {
        /// <summary>
        /// The single adapter exposed by the indexer; its PropertyName is read again on every
        /// lookup.
        /// </summary>
        UseTransperentAccessPropertyAdapter m_UseTransperentAccessPropertyAdap = null;
        private ICoreObject m_CoreObject;

        public UseTransperentAccessForwarder(UseTransperentAccessPropertyAdapter useTransperentAccessPropertyAdap, ICoreObject coreObject)
        {
            m_UseTransperentAccessPropertyAdap = useTransperentAccessPropertyAdap; 
            m_CoreObject = coreObject;
        }

        public event EventHandler ObjectChanged;

        public override IPropertyAdapter this[string name]
        {
            get
            {
                // Ordinal, case-sensitive equality, so the fully qualified attribute name must
                // match exactly.
                if (name == m_UseTransperentAccessPropertyAdap.PropertyName)
                {
                    return m_UseTransperentAccessPropertyAdap;
                }

                return null;
            }
        }

        /// <summary>
        /// Replacing the core object changes only this field; the adapter continues to use the core
        /// object it was built with.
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
