/*
 * Pairs one ComputerNameComboBoxPropertyAdapter with a core object so the data-binding layer can
 * look that adapter up by name through the indexer. The indexer matches only the adapter's own
 * PropertyName, and every other name yields null, so this forwarder exposes exactly one bindable
 * property.
 */
using System;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// This class will be invoked/called when object is changed.
    /// </summary>
    internal class ComputerNameComboBoxForwarder : ForwarderBase, IBusinessLogicObject
    {
        /// <summary>
        /// The single adapter served by the indexer; its PropertyName is read again on every
        /// lookup.
        /// </summary>
        ComputerNameComboBoxPropertyAdapter m_ComputerNameComboBoxPropertyAdap = null;
        private ICoreObject m_CoreObject;

        public ComputerNameComboBoxForwarder(ComputerNameComboBoxPropertyAdapter computerNameComboBoxPropertyAdap, ICoreObject coreObject)
        {
            m_ComputerNameComboBoxPropertyAdap = computerNameComboBoxPropertyAdap;
            m_CoreObject = coreObject;
        }

        public event EventHandler ObjectChanged;

        public override IPropertyAdapter this[string name]
        {
            get
            {
                // C# string equality is ordinal and case-sensitive, so a name differing only in
                // letter case returns null.
                if (name == m_ComputerNameComboBoxPropertyAdap.PropertyName)
                {
                    return m_ComputerNameComboBoxPropertyAdap;
                }

                return null;
            }
        }

        /// <summary>
        /// Setting this only replaces the stored core object; the adapter held above is not
        /// touched.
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
