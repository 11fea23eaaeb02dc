using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Collections.ObjectModel;
using System.Security;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// the TypeConverter for the time zone control.
    /// </summary>
    internal class GroupSettingsTimeZoneTypeConverter : TypeConverter
    {
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public GroupSettingsTimeZoneTypeConverter()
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
            // Makes the editor a drop-down list of time zones instead of free text.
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
            // No source type is accepted, so typed text is not converted.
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
            return value.ToString();
        }

        /// <summary>
        /// GetStandardValuesExclusive
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Only display names from GetStandardValues may be chosen.
            return true;
        }

        /// <summary>
        /// Get the standard value collection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // If building the list fails with one of the two caught exceptions, null is returned,
            // so the drop-down gets no entries instead of an exception. Other exceptions still
            // propagate.
            try
            {
                List<String> items = new List<string>();
                ReadOnlyCollection<TimeZoneInfo> timeZoneInfoCollection = OLEDBConstants.TimeZoneInfoCollection;
                foreach (TimeZoneInfo timeZoneInfo in timeZoneInfoCollection)
                {
                    // Entries are display names, so the bound value is a display name, in the
                    // order of OLEDBConstants.TimeZoneInfoCollection.
                    items.Add(timeZoneInfo.DisplayName);
                }
                TypeConverter.StandardValuesCollection collection = new TypeConverter.StandardValuesCollection(items);
                return collection;
            }
            catch (OutOfMemoryException)
            {   
                return null;
            }
            catch (SecurityException)
            {
                return null;
            }
        } 

        #endregion Inherit Method
    }
}
