using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// TypeConverter class to Populate the file.
    /// </summary>
    internal class ComputerNameSposaTypeConverter : TypeConverter
    {
        private ICoreObject m_CoreObject = null;

        public ComputerNameSposaTypeConverter(ICoreObject corObj)
        {
            m_CoreObject = corObj;
        }

        /// <summary>
        /// Returns the Dropdown option for Items.
        /// </summary>
        /// <param name="context">CultureInfo</param>
        /// <returns>True.</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Invoked to allow type conversion of source type to the destined type.
        /// </summary>
        /// <param name="context">CultureInfo</param>
        /// <param name="sourceType">source type</param>
        /// <returns>False.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // No source type is reported as convertible, so the grid offers only the listed
            // values.
            return false;
        }

        /// <summary>
        /// This will convert from one object type to other.
        /// </summary>
        /// <param name="context">CultureInfo</param>
        /// <param name="culture">cultureInfo</param>
        /// <param name="value">value.</param>
        /// <returns>converted value.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return value.ToString();
        }

        /// <summary>
        /// This methods restricts the user in selecting other then dropdown items.
        /// </summary>
        /// <param name="context">CultureInfo</param>
        /// <returns>True.</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// This method will populate the list of item in dropdown, which will be used by UIModel.
        /// the item in this item list will be added in an referencing order in the dropdown.
        /// </summary>
        /// <param name="context">CultureInfo</param>
        /// <returns>StandardValueCollection</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            List<string> ListItem = new List<string>();
            // The core object must expose an IWinCCOLEDBProviderData attribute set; otherwise the
            // as-cast yields null and reading ProjectFile throws.
            string projectFilePath = Convert.ToString(
                    (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData)) as IWinCCOLEDBProviderData).ProjectFile, OLEDBConstants.CultureInformation);

            // File.Exists is false for a null, empty or missing path, so the dropdown then gets no
            // items; with exclusive values nothing can be picked.
            if (File.Exists(projectFilePath))
            {
                // 500 is only the starting capacity; the builder grows past it.
                StringBuilder prefixName = new StringBuilder(string.Empty, 500);
                // Clearing XmlResolver keeps the reader from fetching external entities or DTDs
                // named in the file.
                XmlReader _XmlReader = new XmlTextReader(projectFilePath) { XmlResolver = null };

                try
                {
                    // Every prefix element, in document order, adds its name text to one string,
                    // so names "A" and "B" yield the single item "AB".
                    while (_XmlReader.ReadToFollowing("prefix"))
                    {
                        // A prefix element without a name attribute makes GetAttribute return null
                        // and ToString throw.
                        prefixName.Append(_XmlReader.GetAttribute("name").ToString());
                    }
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // The reader is closed even when parsing throws, releasing the file.
                    _XmlReader.Close();
                }
                //the sequence in list item should be maintained in order to populate in same sequence for dropdown
                ListItem.Add(prefixName.ToString());
            }

            StandardValuesCollection myValues = new StandardValuesCollection(ListItem);

            return myValues;
        }
    }
}
