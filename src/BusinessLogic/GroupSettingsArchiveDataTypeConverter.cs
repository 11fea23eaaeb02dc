using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// the TypeConverter for ArchiveDataControl
    /// </summary>
    internal class GroupSettingsArchiveDataTypeConverter:TypeConverter
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public GroupSettingsArchiveDataTypeConverter()
        {
        }

        #endregion Constructor

        #region Inherit Method

        /// <summary>
        /// GetStandardValuesSupported
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Tells the property UI to offer a fixed drop-down list instead of a free-text editor.
            return true;
        }

        /// <summary>
        /// CanConvertFrom
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // No source type is accepted, so text typed by the user is never turned into a value
            // here.
            return false;
        }

        /// <summary>
        /// Convert the value to string
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Returns the value's text unchanged.
            return value.ToString();
        }

        /// <summary>
        /// GetStandardValuesExclusive
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive means only the entries from GetStandardValues may be chosen.
            return true;
        }

        /// <summary>
        /// Get the standard value collection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list is rebuilt on each call. The order of the Add calls is the order shown in
            // the combo box.
            List<String> items = new List<string>();
            items.Add("Process Value Archive");
            items.Add("Alarm Message Archive");
           
            TypeConverter.StandardValuesCollection collection = new TypeConverter.StandardValuesCollection(items);
            return collection;
        }
        #endregion Inherit Method
    }
}
