/*
 * Declares the attributes stored on the engineering objects: the provider, group settings, update
 * time, time unit, trigger, OPC server, connection, column name and data type. Code fetches each
 * one with GetAttributeSet(typeof(interface)). The classes in the region implement those
 * interfaces for the object frame; each passes its interface type to the AttributeSet base and
 * stores every property under a string key equal to the property name. IOPCServerData has no
 * implementing class here.
 */
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>
    /// Transfer options of a WinCC OLEDB group.
    /// </summary>
    public enum OLEDBGroupOptions
    {
        /// <summary>
        /// Members take the values 0, 1 and 2 in declaration order; reordering or inserting members
        /// changes which option a stored number maps to.
        /// </summary>
        CyclicandContinuously,
        TriggeredandContinuously,
        TriggeredTimeSpan
    }

    /// <summary>
    /// Attributes of the WinCC OLEDB provider.
    /// </summary>
    public interface IWinCCOLEDBProviderData
    {
        /// <summary>
        /// Path of the WinCC XML project file; CommonHelper.CheckAlarmViewTypeOld loads it to read
        /// the project version.
        /// </summary>
        string ProjectFile { get; set; }
        bool UseTransperentAccess { get; set; }
        string ComputerName { get; set; }
        string ProjectName { get; set; }
    }

    /// <summary>
    /// Attributes of the WinCC OLEDB group settings.
    /// </summary>
    public interface IWinCCOLEDBSettingsData
    {
        string GroupSettingsArchive { get; set; }
        string GroupSettingsTimeZone { get; set; }
        OLEDBGroupOptions OLEDBOptionsEnum { get; set; }
        CoreArrayString SelectedVariable { get; set; }
        CoreArrayString Events { get; set; }
        string ArchiveLanguage { get; set; }
        string TimeSpanTimeZone { get; set; }
        string From { get; set; }
        string FromDataType { get; set; }
        string To { get; set; }
        string ToDataType { get; set; }
        bool PlusMinusRadioButon { get; set; }
        string StartUpTimeZone { get; set; }
        bool TransferNothing { get; set; }
        bool PointintimedefinedinOPCitem { get; set; }
        string OPCItem { get; set; }
        string OPCItemDataType { get; set; }
        /// <summary>
        /// The only integer among these settings; the time values around it are kept as text.
        /// </summary>
        int MaxTime { get; set; }
    }

    /// <summary>
    /// Update time of a group in milliseconds.
    /// </summary>
    public interface IUpdateTime
    {
        /// <summary>
        /// Milliseconds as invariant-culture integer text; CommonHelper converts it to and from the
        /// unit in ITimeUnit.
        /// </summary>
        string UpdateTime { get; set; }
    }

    /// <summary>
    /// Unit in which the update time is shown.
    /// </summary>
    public interface ITimeUnit
    {
        /// <summary>
        /// Holds one of the texts of CommonHelper.UpdateRateUnits; any other text makes the update
        /// time be shown in milliseconds.
        /// </summary>
        string TimeUnit { get; set; }
    }

    /// <summary>
    /// The OPC item that triggers a group.
    /// </summary>
    public interface ITriggerData
    {
        /// <summary>
        /// Set by the trigger dialog through the property container and read by the TriggerProvider
        /// XML methods; an empty or null item means no trigger nodes are written.
        /// </summary>
        string TriggerItem { get; set; }
    }

    public interface IOPCServerData
    {
        string OPCServer { get; set; }
        string NodeName { get; set; }
        string CLSID { get; set; }
    }

    public interface IConnectionData
    {
        /// <summary>
        /// Holds a reference to another core object rather than text.
        /// </summary>
        ICoreObject ProviderConnectionType { get; set; }
        string ShortDescProvider { get; set; }
    }

    public interface IColumnName
    {
        string ColumnName { get; set; }
    }

    public interface IDataType
    {
        string DataType { get; set; }
    }

    #region Attribute sets given to the object frame

    public class WinCCOLEDBProviderData : AttributeSet, IWinCCOLEDBProviderData
    {
        /// <summary>
        /// Passing the interface type ties this set to that interface, which is the type code asks
        /// for in GetAttributeSet.
        /// </summary>
        public WinCCOLEDBProviderData() : base(typeof(IWinCCOLEDBProviderData)) { }
        /// <summary>
        /// The key strings match the property names as they are spelled; renaming a key changes
        /// where the value is stored, so values kept under the old key are no longer read through
        /// it.
        /// </summary>
        public string ProjectFile { get { return Get<string>("ProjectFile"); } set { Set("ProjectFile", value); } }
        public bool UseTransperentAccess { get { return Get<bool>("UseTransperentAccess"); } set { Set("UseTransperentAccess", value); } }
        public string ComputerName { get { return Get<string>("ComputerName"); } set { Set("ComputerName", value); } }
        public string ProjectName { get { return Get<string>("ProjectName"); } set { Set("ProjectName", value); } }
    }

    public class WinCCOLEDBSettingsData : AttributeSet, IWinCCOLEDBSettingsData
    {
        public WinCCOLEDBSettingsData() : base(typeof(IWinCCOLEDBSettingsData)) { }
        public string GroupSettingsArchive { get { return Get<string>("GroupSettingsArchive"); } set { Set("GroupSettingsArchive", value); } }
        public string GroupSettingsTimeZone { get { return Get<string>("GroupSettingsTimeZone"); } set { Set("GroupSettingsTimeZone", value); } }
        /// <summary>
        /// The option is stored as the enum type itself, so the enum's numeric values are part of
        /// what is stored.
        /// </summary>
        public OLEDBGroupOptions OLEDBOptionsEnum { get { return Get<OLEDBGroupOptions>("OLEDBOptionsEnum"); } set { Set("OLEDBOptionsEnum", value); } }
        public CoreArrayString SelectedVariable { get { return Get<CoreArrayString>("SelectedVariable"); } set { Set("SelectedVariable", value); } }
        public CoreArrayString Events { get { return Get<CoreArrayString>("Events"); } set { Set("Events", value); } }
        public string ArchiveLanguage { get { return Get<string>("ArchiveLanguage"); } set { Set("ArchiveLanguage", value); } }
        public string TimeSpanTimeZone { get { return Get<string>("TimeSpanTimeZone"); } set { Set("TimeSpanTimeZone", value); } }
        public string From { get { return Get<string>("From"); } set { Set("From", value); } }
        public string FromDataType { get { return Get<string>("FromDataType"); } set { Set("FromDataType", value); } }
        public string To { get { return Get<string>("To"); } set { Set("To", value); } }
        public string ToDataType { get { return Get<string>("ToDataType"); } set { Set("ToDataType", value); } }
        public bool PlusMinusRadioButon { get { return Get<bool>("PlusMinusRadioButon"); } set { Set("PlusMinusRadioButon", value); } }
        public string StartUpTimeZone { get { return Get<string>("StartUpTimeZone"); } set { Set("StartUpTimeZone", value); } }
        public bool TransferNothing { get { return Get<bool>("TransferNothing"); } set { Set("TransferNothing", value); } }
        public bool PointintimedefinedinOPCitem { get { return Get<bool>("PointintimedefinedinOPCitem"); } set { Set("PointintimedefinedinOPCitem", value); } }
        public string OPCItem { get { return Get<string>("OPCItem"); } set { Set("OPCItem", value); } }
        public string OPCItemDataType { get { return Get<string>("OPCItemDataType"); } set { Set("OPCItemDataType", value); } }
        public int MaxTime { get { return Get<int>("MaxTime"); } set { Set("MaxTime", value); } }
    }

    public class UpdateTimeData : AttributeSet, IUpdateTime
    {
        public UpdateTimeData() : base(typeof(IUpdateTime)) { }
        public string UpdateTime { get { return Get<string>("UpdateTime"); } set { Set("UpdateTime", value); } }
    }

    public class TimeUnitData : AttributeSet, ITimeUnit
    {
        public TimeUnitData() : base(typeof(ITimeUnit)) { }
        public string TimeUnit { get { return Get<string>("TimeUnit"); } set { Set("TimeUnit", value); } }
    }

    public class TriggerData : AttributeSet, ITriggerData
    {
        public TriggerData() : base(typeof(ITriggerData)) { }
        public string TriggerItem { get { return Get<string>("TriggerItem"); } set { Set("TriggerItem", value); } }
    }

    public class ConnectionData : AttributeSet, IConnectionData
    {
        public ConnectionData() : base(typeof(IConnectionData)) { }
        /// <summary>
        /// The value is stored as an object reference, so the connection type is another object,
        /// not a copy of its data.
        /// </summary>
        public ICoreObject ProviderConnectionType { get { return Get<ICoreObject>("ProviderConnectionType"); } set { Set("ProviderConnectionType", value); } }
        public string ShortDescProvider { get { return Get<string>("ShortDescProvider"); } set { Set("ShortDescProvider", value); } }
    }

    public class ColumnNameData : AttributeSet, IColumnName
    {
        public ColumnNameData() : base(typeof(IColumnName)) { }
        public string ColumnName { get { return Get<string>("ColumnName"); } set { Set("ColumnName", value); } }
    }

    public class DataTypeData : AttributeSet, IDataType
    {
        public DataTypeData() : base(typeof(IDataType)) { }
        public string DataType { get { return Get<string>("DataType"); } set { Set("DataType", value); } }
    }

    #endregion
}
