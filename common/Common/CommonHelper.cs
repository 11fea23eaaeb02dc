/*
 * Converts a group's update time between the stored milliseconds and the unit chosen for display,
 * checks entered rates, tells whether the linked WinCC project file declares a major version below
 * 7, and reads a file path out of an XML element. CommonHelper is reached only through its single
 * instance. Its rate methods get both the time unit and the update time through property adapters
 * supplied by the caller. They share UnitFactor, which finds the unit text in UpdateRateUnits and
 * takes the factor at the same position in s_UnitFactors.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    public static class CommonConstants
    {
        public static readonly CultureInfo FormatProviderCultureInfo = CultureInfo.InvariantCulture;

        /// <summary>
        /// Link name passed to GetLinkedObject in CheckAlarmViewTypeOld; it is followed from the
        /// group object, not from the settings object.
        /// </summary>
        public const string ProviderLink = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider";
    }

    /// <summary>
    /// Error of the product's engineering logic.
    /// </summary>
    [Serializable]
    public class IdbcsException : Exception
    {
        public IdbcsException()
        {
        }

        public IdbcsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Helpers shared by the product's editors.
    /// </summary>
    public class CommonHelper
    {
        private static readonly CommonHelper s_SingletonInstance = new CommonHelper();
        /// <summary>
        /// Milliseconds per unit in the order of UpdateRateUnits: ms, s, min, h. UnitFactor relies
        /// on that shared order, so both arrays must change together.
        /// </summary>
        private static readonly int[] s_UnitFactors = { 1, 1000, 60000, 3600000 };

        private CommonHelper()
        {
        }

        public static CommonHelper SingletonInstance
        {
            get { return s_SingletonInstance; }
        }

        /// <summary>
        /// Units of the update rate; the update time attribute holds milliseconds.
        /// </summary>
        public string[] UpdateRateUnits
        {
            // A new array is built on each read. The first and third entries are localized texts,
            // so a stored unit matches them only while it equals the text of the current
            // Resources.Culture; a unit that matches nothing counts as milliseconds.
            get { return new[] { Resources.COM_MilliSecmsResX, "s", Resources.COM_MinuteResX, "h" }; }
        }

        public IPropertyContainer RetrievePropertyContainer(ICoreObject coreObject)
        {
            IServiceProvider serviceProvider = coreObject as IServiceProvider;
            return serviceProvider != null ? serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer : null;
        }

        /// <summary>
        /// The update time in the chosen unit.
        /// </summary>
        public string GetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateTimeAdapter, IPropertyAdapter updateRateAdapter)
        {
            string milliseconds = updateTimeAdapter != null ? Convert.ToString(updateTimeAdapter.PropertyValue, CultureInfo.InvariantCulture) : null;
            if (string.IsNullOrEmpty(milliseconds))
            {
                return string.Empty;
            }
            // Example: 90000 ms shown in minutes is 90000 / 60000 = 1.5, giving "1.5", and in
            // seconds it gives "90". "0.###" keeps at most three decimals and drops trailing
            // zeros. Text that is not a number makes Convert.ToDecimal throw.
            decimal rate = Convert.ToDecimal(milliseconds, CultureInfo.InvariantCulture) / UnitFactor(timeUnitAdapter);
            return rate.ToString("0.###", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Stores a rate given in the chosen unit as milliseconds.
        /// </summary>
        public void SetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateTimeAdapter, object value)
        {
            // Example: 2 with unit h gives 2 × 3600000 = 7200000, stored as the text "7200000". No
            // range check is made here; ValidateInput holds the Int32 limit.
            long milliseconds = Convert.ToInt64(value, CultureInfo.InvariantCulture) * UnitFactor(timeUnitAdapter);
            updateTimeAdapter.PropertyValue = milliseconds.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Accepts a whole number above 0 whose milliseconds fit an Int32.
        /// </summary>
        public void ValidateInput(object inputValue, IErrorInfo errorInfo, IPropertyAdapter timeUnitAdapter)
        {
            long rate;
            // NumberStyles.None rejects signs, spaces, decimal points and group separators, so
            // "1.5", "-3" and " 5" all fail. The limit depends on the unit: in hours 596 passes
            // (2145600000 ms) and 597 fails (2149200000 ms).
            if (!long.TryParse(Convert.ToString(inputValue, CultureInfo.InvariantCulture), NumberStyles.None, CultureInfo.InvariantCulture, out rate)
                || rate <= 0 || rate * UnitFactor(timeUnitAdapter) > int.MaxValue)
            {
                // Only failure is reported; valid input leaves errorInfo as the caller passed it.
                errorInfo.ErrorState = ErrorState.Error;
                errorInfo.ErrorDescription = Resources.COM_Message_ErrorResX;
            }
        }

        /// <summary>
        /// True when the WinCC project of the settings' provider is older than version 7 (old alarm views).
        /// </summary>
        public bool CheckAlarmViewTypeOld(ICoreObject settingsCoreObject)
        {
            ICoreObject group = settingsCoreObject != null ? settingsCoreObject.GetParent() : null;
            ICoreObject provider = group != null ? group.GetLinkedObject(CommonConstants.ProviderLink, GetLinkedObjectsFlags.Default) : null;
            IWinCCOLEDBProviderData providerData = provider != null ? provider.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData : null;
            if (providerData == null || !File.Exists(providerData.ProjectFile))
            {
                return false;
            }
            // A null XmlResolver keeps Load from fetching external DTDs or entities. A malformed
            // file makes Load throw, and this method does not catch it.
            XmlDocument projectFile = new XmlDocument { XmlResolver = null };
            projectFile.Load(providerData.ProjectFile);
            XmlElement project = projectFile.SelectSingleNode("data/project") as XmlElement;
            string version = project != null ? project.GetAttribute("version") : string.Empty;
            int major;
            // Only the part before the first dot counts: "6.2" gives 6 and true, "7.0" gives
            // false. A missing version attribute yields an empty string, TryParse fails and the
            // result is false.
            return int.TryParse(version.Split('.')[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out major) && major < 7;
        }

        /// <summary>
        /// The text of the named element when it is a valid file path, else empty.
        /// </summary>
        public string ValidateFilePathName(IXPathNavigable document, string elementName)
        {
            XPathNavigator element = document.CreateNavigator().SelectSingleNode("//" + elementName);
            string path = element != null ? element.Value : string.Empty;
            try
            {
                // The file name part must hold no invalid file name characters and GetFullPath
                // must not throw. GetFullPath never returns null, so the comparison serves only to
                // make that check run.
                return path.Length > 0 && Path.GetFileName(path).IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && Path.GetFullPath(path) != null
                    ? path : string.Empty;
            }
            catch (Exception ex)
            {
                if (ex is ArgumentException || ex is NotSupportedException || ex is PathTooLongException || ex is System.Security.SecurityException)
                {
                    return string.Empty;
                }
                throw;
            }
        }

        /// <summary>
        /// A null adapter or a unit missing from UpdateRateUnits falls back to factor 1, that is,
        /// milliseconds.
        /// </summary>
        private static int UnitFactor(IPropertyAdapter timeUnitAdapter)
        {
            string unit = timeUnitAdapter != null ? Convert.ToString(timeUnitAdapter.PropertyValue, CultureInfo.InvariantCulture) : null;
            int index = Array.IndexOf(SingletonInstance.UpdateRateUnits, unit);
            return index < 0 ? 1 : s_UnitFactors[index];
        }
    }
}
