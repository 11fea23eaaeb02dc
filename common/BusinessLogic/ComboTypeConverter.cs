/*
 * Gives a property's dropdown a fixed list of items supplied at construction, and the
 * constructor's flag decides whether values outside that list are allowed.
 */
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Type converter that offers a fixed list of items.
    /// </summary>
    public class ComboTypeConverter : TypeConverter
    {
        /// <summary>
        /// Holds the caller's array itself, not a copy, so later changes to that array show up in
        /// the list handed out.
        /// </summary>
        private readonly string[] m_Items;
        private readonly bool m_Exclusive;

        public ComboTypeConverter(string[] items, bool exclusive)
        {
            m_Items = items;
            m_Exclusive = exclusive;
        }

        /// <summary>
        /// Always true, so a caller asks for the list even when the array is empty.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // True limits the property to the listed items; false lets the user also type a free
            // value.
            return m_Exclusive;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(m_Items);
        }
    }
}
