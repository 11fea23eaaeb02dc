/*
 * Provides the read-only ProjectName property and keeps it in step with the ProjectFile attribute.
 * When ProjectFile changes, the handler loads that file as XML and joins the name attributes of
 * the project elements directly under the first data element. It falls back to an error resource
 * string if nothing is found or the file cannot be read. It then writes the result into the
 * ProjectName entry of the core object's property container and raises PropertyChanged. Enable is
 * true only while ProjectFile is non-empty.
 */
using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Models;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using System.Xml;
using System.Text;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// The PropertyAdapter binds the UI semantic model, not the data model.
    /// </summary>
    internal class ProjectNameTextBoxPropertyAdapter : DefaultAdapter
    {
        /// <summary>
        /// Core object that supplies the attribute set and the change event; it must also implement
        /// IServiceProvider.
        /// </summary>
        private ICoreObject m_CoreObject = null;
        /// <summary>
        /// Obtained once in the constructor; null when the core object does not offer an
        /// IPropertyContainer, in which case the ProjectName write-back is skipped.
        /// </summary>
        private IPropertyContainer m_PropCont = null;

        public ProjectNameTextBoxPropertyAdapter(ICoreObject corObj)
        {
            m_CoreObject = corObj;
            // The explicit cast throws InvalidCastException if the core object is not an
            // IServiceProvider.
            IServiceProvider prop = (IServiceProvider)m_CoreObject;
            m_PropCont = prop.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
        }

        public override bool Enable
        {
            get
            {
                // A null or empty project file path disables the control; for example, "" returns
                // false and any non-empty path returns true, whether or not the file exists.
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
                // Subscribes to core changes only for the first listener, so each ProjectFile
                // change is handled once.
                if (m_PropertyChanged == null)
                {
                    m_CoreObject.ObjectChangedEvent += new ObjectChangedEventHandler(ObjectChangedEvent);
                }
                m_PropertyChanged += value;
            }
            remove
            {
                m_PropertyChanged -= value;
                // Detaches from the core object once no listeners remain; the new delegate equals
                // the earlier one because it has the same method and target.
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
            // Accumulates the resulting project name; 500 is only the initial capacity, not a
            // limit.
            StringBuilder run = new StringBuilder("", 500);

            if (e.AttributeFullName == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ProjectFile")
            {
                PropertyAdapterUpdateEventArgs adapterArgs = new PropertyAdapterUpdateEventArgs(true);

                XmlDocument _XmlDocument = new XmlDocument();
                // A null resolver stops the document from fetching external resources such as DTDs
                // while loading.
                _XmlDocument.XmlResolver = null;
                try
                {
                    // If the attribute set is missing, nothing is loaded, the document stays
                    // empty, and the error text is used.
                    if (m_CoreObject != null && m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData)) != null)
                    {
                        _XmlDocument.Load(Convert.ToString((m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData)) as IWinCCOLEDBProviderData).ProjectFile, OLEDBConstants.CultureInformation));
                    }
                    // Only the children of the first data element are scanned; for example,
                    // <data><project name="A"/><project name="B"/></data> yields "AB", with no
                    // separator.
                    if (_XmlDocument.GetElementsByTagName("data").Count > 0)
                    {
                        foreach (XmlNode node in _XmlDocument.GetElementsByTagName("data")[0])
                        {
                            if (node.Name == "project" && node.Attributes["name"] != null)
                            {
                                run.Append(node.Attributes["name"].Value);
                            }
                        }
                    }
                    // An empty result covers a missing data element, project elements without a
                    // name, or empty names; each case falls back to the error text.
                    if (string.IsNullOrEmpty(run.ToString()))
                    {
                        run.Append(Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_Message_ErrorResX);
                    }
                }
                catch (Exception ex)
                {
                    // These file, path, access and XML errors become the error text; any other
                    // exception propagates to the caller.
                    if (ex is ArgumentException || ex is System.IO.IOException ||
                        ex is XmlException || ex is UnauthorizedAccessException ||
                        ex is NotSupportedException || ex is System.Security.SecurityException)
                    {
                        run.Append(Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_Message_ErrorResX);
                    }
                    else
                    {
                        throw;
                    }
                }
                // Writes through the property container so the new name reaches the bound model;
                // this is skipped when the container or that entry is absent.
                if (m_PropCont != null && m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ProjectName"] != null)
                {
                    m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ProjectName"].PropertyValue = run.ToString();
                }

                // Raised after the write-back, so listeners that re-read PropertyValue see the
                // updated name.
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
                // Matches the property the write-back above targets, so the forwarder's indexer
                // lookup and this adapter refer to the same entry.
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ProjectName";
            }
        }

        /// <summary>
        /// This Property holds the Property value.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // Read straight from the attribute set on each access; the setter below discards
                // assigned values.
                return (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData)) as IWinCCOLEDBProviderData).ProjectName;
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
