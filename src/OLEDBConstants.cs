/*
 * Gathers the string and number constants shared by the provider's views and command targets, and
 * loads time zone data once per process. The static constructor fills the system time zone
 * collection at once. It then queues a thread-pool task that reads each zone's TZI bytes from the
 * registry into a dictionary keyed by display name. HexadecimalForTimeZoneInfo blocks on a
 * manual-reset event until that task has finished or failed, so every lookup sees the finished
 * dictionary. Since the event is never reset, only calls made before loading ends actually wait.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using Microsoft.Win32;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB
{
    /// <summary>
    /// Defines provider strings constants
    /// </summary>
    public static class OLEDBConstants
    {
        #region Constants

        // Constants
        internal const string TimeZoneKeyLocation = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Time Zones";
        /// <summary>
        /// Name of the binary registry value read under each time zone subkey; zones without it are
        /// skipped during loading.
        /// </summary>
        internal const string TimeZoneInfoKey = @"TZI";

        /// <summary>
        /// Name of the registry value whose text becomes the dictionary key that
        /// HexadecimalForTimeZoneInfo looks up.
        /// </summary>
        internal const string Display = @"Display";
        // time zones

        /// <summary>
        /// Collection of strings to store the collected data from project
        /// </summary>
        internal const string ProcessArchive = "Process Value Archive";
        internal const string AlarmArchive = "Alarm Message Archive";

        /// <summary>
        /// Attribute keys built from a full interface path plus a property name, so each key names
        /// exactly one model data property.
        /// </summary>
        internal const string ProjectFile =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ProjectFile";

        internal const string UseTransperentAccess =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.UseTransperentAccess";

        internal const string ComputerName =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ComputerName";

        internal const string ProjectName =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBProviderData.ProjectName";

        internal const string GroupSettingsArchive =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsArchive";

        internal const string GroupSettingsTimeZone =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsTimeZone";

        internal const string OledbGroupOptions =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OLEDBGroupOptions";

        /// <summary>
        /// These three keys join the option attribute path and an option name with "##"; the part
        /// after "##" matches the plain option names declared further down.
        /// </summary>
        internal const string CyclicandContinuousString =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt.OLEDBGroupOption##CyclicandContinuously";

        internal const string TriggeredandContinuousString =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt.OLEDBGroupOption##TriggeredandContinuously";

        internal const string TriggeredTimeSpanString =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt.OLEDBGroupOption##TriggeredTimeSpan";

        internal const string VariableFilterArchive =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.VariableFilterArchive";

        internal const string SelectedVariable =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.SelectedVariable";

        internal const string Events =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.Events";

        internal const string ArchiveLanguage =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.ArchiveLanguage";

        internal const string TimeSpanTimeZone =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.TimeSpanTimeZone";

        internal const string From =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.From";

        internal const string FromDataType =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.FromDataType";

        internal const string ToAttr =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.To";

        internal const string ToDataType =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.ToDataType";

        internal const string PlusMinusRadioButon =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.PlusMinusRadioButon";

        internal const string StartUpTimeZone =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.StartUpTimeZone";

        internal const string TransferNothing =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.TransferNothing";

        internal const string PointintimedefinedinOPCitem =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.PointintimedefinedinOPCitem";

        internal const string OpcItem =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OPCItem";

        internal const string OpcItemDataType =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OPCItemDataType";

        internal const string MaxTime =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.MaxTime";

        internal const string UpdateTime =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime";

        internal const string TimeUnit =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit";

        internal const string OledbUpdateTimeExt =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt.UpdateTime";

        internal const string SendingOptionsEnum =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OLEDBOptionsEnum";

        internal const string OledbAttributesExt =
            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt";

        /// <summary>
        /// Short names and tokens; most pair up with the longer keys above or are used as element
        /// and attribute names.
        /// </summary>
        internal const string ProjectNameLabel = "ProjectNameLabel";
        internal const string Project = "project";
        internal const string NameSmallCaps = "name";
        internal const string ServerSmallCaps = "server";
        internal const string Prefix = "prefix";
        internal const string Button = "Button";
        internal const string OledbGroupOptionExt = ".OLEDBGroupOption";

        internal const string CyclicandContinuously = "CyclicandContinuously";
        internal const string TriggeredandContinuously = "TriggeredandContinuously";
        internal const string TriggeredTimeSpan = "TriggeredTimeSpan";

        /// <summary>
        /// Integer constants, unlike Two below, which is a string.
        /// </summary>
        internal const int One = 1;
        internal const int Ten = 10;


        /// <summary>
        /// Because it is a const, this ToString hides the inherited object method inside this
        /// class.
        /// </summary>
        internal const string FromString = @"From";
        internal const string ToString = @"To";


        /// <summary>
        /// Collection of strings to define the server sub directory for archives
        /// </summary>
        internal const string ArchivesString = @"Archives";  // no english, beucase this is also the directory name on server
        /// <summary>
        /// Subdirectory names for archives on the server, as the ArchivesString comment states.
        /// </summary>
        internal const string TagLoggingString = @"Tag_Logging";
        internal const string WinccAlarmString = @"WinCCAlarmString";

        /// <summary>
        /// list of archivestrings for all languages
        /// </summary>
        internal static readonly string[] ArchiveStringsList =
        {
            "Archive", "Ficheros", "Archivi", "ｱｰｶｲﾌﾞ", "归档", ArchivesString
        };


        // Strings need to be localized
        internal const string Provider = "Provider";
        internal const string ProgId = "ProgID";
        /// <summary>
        /// Value written for the ProgID setting.
        /// </summary>
        internal const string IdbProvider = "SITBPWCC.IDBProvider";
        internal const string Name = "Name";
        internal const string ConfigDbpWcc = "ConfigDBPWCC";
        internal const string NoAlarms = "NoAlarms";


        /// <summary>
        /// Public, unlike most constants here, so code outside this assembly can use it.
        /// </summary>
        public const string ConfigProviderWincc = "ConfigProviderWinCC";
        internal const string ConnectionString = "ConnectionString";
        internal const string Server = "Server";
        internal const string Sposa = "SPOSA";
        internal const string TrueStringSmallCaps = "true";
        internal const string FalseStringSmallCaps = "false";
        internal const string ArchiveName = "ArchiveName";
        public const string GroupWinCCSetting = "GroupWinCCSetting";

        internal const string UpdateTimeString = "UpdateTime";
        internal const string ArchiveTypeString = "ArchiveType";
        internal const string Two = "2";


        internal const string TargetTimeZone = "TargetTimeZone";
        internal const string TimeZoneName = "TimeZoneName";
        internal const string TimeZoneInfo = "TimeZoneInfo";
        internal const string TriggerProvider = "TriggerProvider";
        internal const string ProviderXml = "Provider";

        internal const string Group = "Group";

        internal const string NameXml = "Name";
        /// <summary>
        /// Kept exactly as written, since it may be compared against stored text.
        /// </summary>
        internal const string TriggerProvider123 = "!!123TriggerProvider123!!";
        internal const string TriggerGroup = "TriggerGroup";
        internal const string SqlGroup = "SQLGroup";

        internal const string WinccProcessString = "WinCCProcessString";
        internal const string TriggeredTimeSpanXml = "TriggeredTimeSpan";

        internal const string SqlConnection = "SQLConnection";
        internal const string DbfieldName = "DBFieldName";
        internal const string DataTypeXml = "DataType";
        internal const string OpcItemId = "OPC-ItemID";

        internal const string UpdatebyEvent = "UpdatebyEvent";

        internal const string FalseString = "False";
        internal const string TrueString = "True";

        internal const string UpdateAlways = "UpdateAlways";
        internal const string ValueName = "ValueName";

        public const string DataDescProviderWincc = "DataDescProviderWinCC";
        internal const string DataColumn = "DataColumn";




        internal const string OpcItemString = "OPCItem";
        internal const string MaxTimeString = "MaxTime";
        internal const string MilliSecString = "ms";
        internal const string OpcTimeZone = "OpcTimeZone";




        internal const string ActualActive = "ActualActive";
        internal const string LastRequest = "LastRequest";

        internal const string Option = "Option";
        internal const string OpcTimeSpan = "OPCTimeSpan";
        internal const string Difference = "Difference";



        internal const string Where = "Where";
        internal const string Data = "data";



        internal const string OrCond = "OR";
        internal const string AndCaps = "AND";

        /// <summary>
        /// Seven view names in German, English, Spanish, French, Italian, Chinese and Japanese
        /// order; the "new" and language-name groups below follow the same order.
        /// </summary>
        internal const string GERMANOLD = "AlgViewDeu";
        internal const string ENGLISHOLD = "AlgViewEnu";
        internal const string SPANISHOLD = "AlgViewEsp";
        internal const string FRENCHOLD = "AlgViewFra";
        internal const string ITALIANOLD = "AlgViewIta";
        internal const string CHINESEOLD = "AlgViewChn";
        internal const string JAPANESEOLD = "AlgViewJpn";

        internal const string GERMANNEW = "AlgViewExDeu_ID";
        internal const string ENGLISHNEW = "AlgViewExEnu_ID";
        internal const string SPANISHNEW = "AlgViewExEsp_ID";
        internal const string FRENCHNEW = "AlgViewExFra_ID";
        internal const string ITALIANNEW = "AlgViewExIta_ID";
        internal const string CHINESENEW = "AlgViewExChn_ID";
        internal const string JAPANESENEW = "AlgViewExJpn_ID";


        internal const string GERMANLANG = "German";
        internal const string ENGLISHLANG = "English";
        internal const string SPANISHLANG = "Spanish";
        internal const string FRENCHLANG = "French";
        internal const string ITALIANLANG = "Italian";
        internal const string CHINESELANG = "Chinese";
        internal const string JAPANESELANG = "Japanese";

        /// <summary>
        /// Joins two parts of a display item, for example "A" and "B" become "A - B".
        /// </summary>
        internal const string ItemSeparator = " - ";


        #endregion

        #region Fields

        /// <summary>
        /// An exception that leaves this constructor makes the whole class unusable with a
        /// TypeInitializationException, so only the expected failures are caught here.
        /// </summary>
        static OLEDBConstants()
        {
            try
            {
                // Loaded at once, unlike the registry data, so TimeZoneInfoCollection never has to
                // wait.
                s_TimeZoneCollection = System.TimeZoneInfo.GetSystemTimeZones();
            }
            catch (Exception ex)
            {
                // On these two failures the collection stays null, so callers of
                // TimeZoneInfoCollection must allow for null.
                if (ex is OutOfMemoryException|| ex is System.Security.SecurityException)
                {
                    s_TimeZoneCollection = null;
                }
                else
                {
                    // Any other failure is rethrown and stops type initialization.
                    throw;
                }
            }
            // Created before the task is queued, so s_TimeZones is never null once the constructor
            // has run.
            s_TimeZones = new Dictionary<string, string>();

            // The registry scan runs on a pool thread so class initialization does not wait for
            // it; s_TimeZonesLoaded tells readers when it ends.
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    // OpenSubKey returns null when the key is missing; the dictionary then stays
                    // empty and every lookup returns an empty string.
                    using (RegistryKey t_TimeZoneLocationRegKey = Registry.LocalMachine.OpenSubKey(TimeZoneKeyLocation))
                    {
                        if (t_TimeZoneLocationRegKey != null)
                        {
                            // Each subkey name stands for one installed time zone.
                            var timeZoneNames = t_TimeZoneLocationRegKey.GetSubKeyNames();
                            // loop all the time zones present in the machine
                            foreach (var timeZoneName in timeZoneNames)
                            {
                                // Each subkey handle is disposed after its two values are read,
                                // before the next zone is opened.
                                using (RegistryKey timeZoneInfoRegKey = t_TimeZoneLocationRegKey.OpenSubKey(timeZoneName))
                                {
                                    // Convert.ToString turns a missing value into an empty string,
                                    // so this line never yields null.
                                    string displayName = Convert.ToString(timeZoneInfoRegKey.GetValue(Display));

                                    // a time zone without TZI value has nothing to write and is passed over
                                    byte[] timeZoneBytes = timeZoneInfoRegKey.GetValue(TimeZoneInfoKey) as byte[];
                                    // The "as byte[]" cast gives null both for a missing value and
                                    // for one of another registry type.
                                    if (timeZoneBytes == null)
                                    {
                                        continue;
                                    }

                                    // Extracts the time zone byte information to be written to the database
                                    string timeZoneByteInfo = BitConverter.ToString(timeZoneBytes).Replace("-", "");

                                    // stores the display name and corresponding timezone information.
                                    s_TimeZones[displayName] = timeZoneByteInfo;
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // These failures end the whole scan, not only the current zone, and leave any
                    // entries read so far in place.
                    if (ex is UnauthorizedAccessException || ex is System.Security.SecurityException || ex is ArgumentException ||
                        ex is ObjectDisposedException || ex is System.IO.IOException)
                    {
                        // Returning from the delegate still runs the finally block, so waiting
                        // readers are released.
                        return;
                    }

                    // Other exceptions escape the pool thread after the finally block has set the
                    // event.
                    throw;
                }
                finally
                {
                    // readers wait for this, so they never see the dictionary while it is filled
                    s_TimeZonesLoaded.Set();
                }

            });
        }
        #endregion

        #region Properties
        /// <summary>
        /// Each access creates a new en-US culture object, which gives a fixed culture for
        /// formatting regardless of the machine's settings.
        /// </summary>
        internal static CultureInfo CultureInformation
        {
            get { return CultureInfo.CreateSpecificCulture("en-US"); }
        }

        // Time Zone information collection property
        internal static ReadOnlyCollection<System.TimeZoneInfo> TimeZoneInfoCollection
        {
            // May be null when loading failed in the static constructor.
            get { return s_TimeZoneCollection; }
        }
        #endregion

        /// <summary>
        /// Gets information of Hexadecimal of a time zone.
        /// </summary>
        /// <param name="timeZoneName">time zone name</param>
        /// <returns>Hexadecimal</returns>
        internal static string HexadecimalForTimeZoneInfo(string timeZoneName)
        {
            // Stays empty when the name is unknown or loading failed, so callers get an empty
            // string, not an exception.
            string timeZoneInfomation = string.Empty;

            // wait until the background thread has read all time zones
            s_TimeZonesLoaded.WaitOne();

            // read "TimeZoneInfomation" key for the Display value
            if (s_TimeZones != null && s_TimeZones.Keys != null && s_TimeZones.Keys.Contains(timeZoneName))
            {
                // Returns the hex text stored by the background scan, for example "01AB" for the
                // bytes 0x01, 0xAB.
                timeZoneInfomation = s_TimeZones[timeZoneName];
            }

            return timeZoneInfomation;
        }

        /// <summary>
        /// Assigned only in the static constructor; null if GetSystemTimeZones failed with one of
        /// the two caught exceptions.
        /// </summary>
        static readonly ReadOnlyCollection<System.TimeZoneInfo> s_TimeZoneCollection;
        /// <summary>
        /// Written only by the background task and read only after s_TimeZonesLoaded is set, which
        /// keeps reads and writes from overlapping.
        /// </summary>
        static readonly Dictionary<string, string> s_TimeZones;
        /// <summary>
        /// Starts unset and is set once in the background task's finally block; it is never reset,
        /// so later waits return at once.
        /// </summary>
        static readonly ManualResetEvent s_TimeZonesLoaded = new ManualResetEvent(false);
    }
}
