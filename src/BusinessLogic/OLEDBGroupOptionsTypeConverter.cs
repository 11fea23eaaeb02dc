using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.ComponentModel.Design.Serialization;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic
{
    /// <summary>
    /// the TypeConverter for OLEDBGroupOptionsControl
    /// </summary>
    internal class OLEDBGroupOptionsTypeConverter : TypeConverter
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OLEDBGroupOptionsTypeConverter(string[] items)
        {
            // The array is copied, so later changes to the caller's array do not change the
            // offered values.
            m_Items = new List<string>(items);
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
            // Tells the property UI to show a drop-down list of the items given to the
            // constructor.
            return true;
        }

        /// <summary>
        /// GetStandardValuesExclusive
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Only those items may be chosen; free text is not accepted.
            return true;
        }

        /// <summary>
        /// Get the standard values collection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {                           
            // Each call wraps the same list in a new collection, in constructor order.
            TypeConverter.StandardValuesCollection collection = new TypeConverter.StandardValuesCollection(m_Items);
            return collection;
        }

        /// <summary>
        /// IsValid
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            // The base check is used unchanged; the item list plays no part in validation.
            return base.IsValid(context, value);
        }       

        /// <summary>
        /// CanConvertTo
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType"></param>
        /// <returns></returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Target conversions are left to the base converter.
            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// CanConvertFrom
        /// </summary>
        /// <param name="context"></param>
        /// <param name="sourceType"></param>
        /// <returns></returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Every source type is accepted, and ConvertFrom turns any value into its text.
            return true;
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
            // The text is passed on as is. The adapter setter then parses it as an enum name.
            return value.ToString();
        }
        
        #endregion Inherit Method

        #region Private Member

        /// <summary>
        /// the standard values collection
        /// </summary>
        List<string> m_Items;

        #endregion Private Member
    }
}
