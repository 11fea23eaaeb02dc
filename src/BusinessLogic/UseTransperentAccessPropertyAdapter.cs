/*
 * Exposes the UseTransperentAccess attribute of the core object's IWinCCOLEDBProviderData as a
 * read-only bound property. Enable depends on whether ProjectFile is set. A ProjectFile change
 * raises PropertyChanged so bound controls re-evaluate both Enable and the value. The first
 * listener added to PropertyChanged subscribes the adapter to the core object's
 * ObjectChangedEvent, and removing the last listener unsubscribes it.
 */
using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// The PropertyAdapter binds the UI semantic model, not the data model.
    /// </summary>
    internal class UseTransperentAccessPropertyAdapter : DefaultAdapter
    {
        /// <summary>
        /// Core object whose attribute set is read on every Enable and PropertyValue access.
        /// </summary>
        private ICoreObject m_CoreObject = null;

        public UseTransperentAccessPropertyAdapter(ICoreObject corObj)
        {
            m_CoreObject = corObj;
        }

        public override bool Enable
        {
            get
            {
                // The control is disabled while the project file path is null or empty; for
                // example, "" returns false, and any non-empty path returns true.
                if (string.IsNullOrEmpty(Convert.ToString(
                    (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData)) as IWinCCOLEDBProviderData).ProjectFile, OLEDBConstants.CultureInformation)))
                {
                    return false;
                }
                return true;
            }
        }
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // Subscribes to the core object only for the first listener, so each change is
                // forwarded once.
                if (m_PropertyChanged == null)
                {
                    m_CoreObject.ObjectChangedEvent += new ObjectChangedEventHandler(ObjectChangedEvent);
                }
                m_PropertyChanged += value;
            }
            remove
            {
                m_PropertyChanged -= value;
                // Once the last listener is removed, the core object's reference to this adapter
                // is dropped; the new delegate matches the earlier one because it has the same
                // method and target.
                if (m_PropertyChanged == null)
                {
                    m_CoreObject.ObjectChangedEvent -= new ObjectChangedEventHandler(ObjectChangedEvent);
                }
            }
        }

        /// <summary>
        /// This will be called when ever the data inside the CoreoObject is changed. 
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">ObjectChangedEventArgs.</param>
        protected void ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // Reacts to ProjectFile rather than to its own attribute, because Enable is derived
            // from the project file.
            if (e.AttributeFullName == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ProjectFile")
            {
                PropertyAdapterUpdateEventArgs adapterArgs = new PropertyAdapterUpdateEventArgs(true);
                m_PropertyChanged(sender, adapterArgs);
            }
        }

        /// <summary>
        /// This Property holds the Property name.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.UseTransperentAccess";
            }
        }

        /// <summary>
        /// This Property holds the Property value.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // Returns the raw attribute value on each read; assignments through the empty
                // setter below are discarded.
                return (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData)) as IWinCCOLEDBProviderData).UseTransperentAccess;
            }
            set
            {

            }
        }

        public override bool ReadOnly
        {
            get
            {
                return true;
            }
        }
    }
}
