/*
 * Lets the user edit the time span of a WinCC OLE DB settings object: the start item, the end item
 * or a plus/minus difference, and the time zone used for OPC variable data. The constructor reads
 * the stored data types and OPC server data from the core object, hosts an OPC DA item browser in
 * OPCPanel and registers a callback that records the last clicked item. The Apply buttons copy
 * that item into the From or To box, and OK writes all values back through the property container.
 * The static CreateXML method builds the matching request XML from the stored settings alone,
 * without the dialog.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;

using System.Xml.XPath;
using System.Xml;

using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;

using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls;

using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

using Siemens.Welrator.Hmi.WinCCIDB.Common;

using Siemens.Automation.Basics.DataBinding;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using Label = Siemens.Automation.UI.Controls.Label;

using System.Data.OleDb;

using Button = Siemens.Automation.UI.Controls.Button;
using RadioButton = Siemens.Automation.UI.Controls.RadioButton;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using System.Text;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Constants;
using CommonHelper = Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.CommonHelper;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
    public partial class TimeSpan : DialogWindow
    {
        /// <summary>
        /// Settings object being edited; stays null when the constructor gets a null object, and
        /// the Load handler checks for that.
        /// </summary>
        private ICoreObject m_CoreObject;
        /// <summary>
        /// Property container of m_CoreObject; OkButton_Click writes every edited value through it
        /// by full property name.
        /// </summary>
        private IPropertyContainer m_PropCont;
        private OpcdaItemBrowser m_OpcItemBrowser;
        /// <summary>
        /// Item ID and data type of the last item clicked in the browser, set by OpcItemClickEvent;
        /// both stay null until the first click.
        /// </summary>
        private string m_OpcItem;
        private string m_OpcDataType;
        /// <summary>
        /// Data types paired with the From and To values; seeded from the stored settings and
        /// replaced only when the matching Apply button is pressed, so OK writes the stored type
        /// back if Apply was never used.
        /// </summary>
        private string m_OpcFromDataType;
        private string m_OpcToDataType;

        /// <summary>
        /// The designer controls must exist before anything below adds the browser to OPCPanel or
        /// reads the dialog's buttons.
        /// </summary>
        public TimeSpan(ICoreObject corObj, IWorkingContext workingContext)
        {
            InitializeComponent();

            // With no core object the dialog gets no browser and no OK or Cancel handlers, so OK
            // writes nothing.
            if (corObj == null)
                return;

            m_CoreObject = corObj;
            m_PropCont = ((IServiceProvider)m_CoreObject).GetService(
                typeof(IPropertyContainer)) as IPropertyContainer;

            // At construction these fields have not been set yet, so both are filled from the
            // stored FromDataType and ToDataType.
            if (string.IsNullOrEmpty(m_OpcFromDataType))
            {
                m_OpcFromDataType = Convert.ToString(
                    (m_CoreObject.GetAttributeSet(
                    typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).FromDataType,
                    OLEDBConstants.CultureInformation);
            }

            if (string.IsNullOrEmpty(m_OpcToDataType))
            {
                m_OpcToDataType = Convert.ToString(
                   (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as
                        IWinCCOLEDBSettingsData).ToDataType, OLEDBConstants.CultureInformation);
            }

            // When the object carries OPC server data, its server name, node name and CLSID are
            // passed to the browser; otherwise the browser gets three empty strings and still
            // receives the core object and working context.
            if (m_CoreObject.GetAttributeSet(typeof(IOPCServerData), false) is IOPCServerData)
            {
                var opcServerName = Convert.ToString(
                    (m_CoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData).
                    OPCServer, OLEDBConstants.CultureInformation);

                var nodeName = Convert.ToString
                    ((m_CoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData).
                    NodeName, OLEDBConstants.CultureInformation);

                var clsId = Convert.ToString(
                    (m_CoreObject.GetAttributeSet(typeof(IOPCServerData), false) as
                    IOPCServerData).CLSID, OLEDBConstants.CultureInformation);


                m_OpcItemBrowser = new OpcdaItemBrowser(opcServerName, nodeName,
                    clsId, m_CoreObject, workingContext);
            }
            else
            {
                m_OpcItemBrowser = new OpcdaItemBrowser(string.Empty,
                    string.Empty, string.Empty, m_CoreObject, workingContext);
            }
            // The browser fills the panel, and every item click in it calls OpcItemClickEvent.
            OPCPanel.Controls.Add(m_OpcItemBrowser);
            m_OpcItemBrowser.Dock = DockStyle.Fill;
            m_OpcItemBrowser.OpcRegisterCallBack(OpcItemClickEvent);

            ShowAcknowledgeArea = true;

            // OK and Cancel are handled here rather than in the designer file; Dispose removes
            // these same two handlers.
            OkButton.Click += OkButton_Click;
            RejectButton.Click += RejectButton_Click;
        }

        /// <summary>
        /// Replaces the designer texts with resource strings; called first in the Load handler, so
        /// the designer texts are what the constructor sees.
        /// </summary>
        private void UpdateUI()
        {
            Text = Resources.WinCCOLEDB_TimeSpanResX;
            TimeZonefordataofOPCVariablesLabel.MultiLanguageText =
                (MultiLanguageString)Resources.WinCCOLEDB_TimeZonefordataofOPCVariablesLabelResX;

            DefineUpdateCycleGroupBox.MultiLanguageText =
           (MultiLanguageString)Resources.COM_DefineUpdateCycleResX;

            FromLabel.MultiLanguageText =
                (MultiLanguageString)Resources.WinCCOLEDB_FromLabelResX;

            ToRadioButton.MultiLanguageText =
             (MultiLanguageString)Resources.WinCCOLEDB_ToLabelResX;

            ApplyFromButton.MultiLanguageText =
               (MultiLanguageString)Resources.COM_ApplyResX;

            ApplyToButton.MultiLanguageText =
              (MultiLanguageString)Resources.COM_ApplyResX;
        }

        /// <summary>
        /// Returns an element whose name depends on the archive type, with children OpcTimeZone,
        /// ActualActive, LastRequest and OPCTimeSpan, plus Select, From and Where for an alarm
        /// archive that has events. The node is owned by a new XmlDocument but not appended to it.
        /// Returns null when the object is null, when it lacks the settings attribute set, or when
        /// an ArgumentException or InvalidOperationException is thrown while building.
        /// </summary>
        internal static IXPathNavigable CreateXML(ICoreObject settingsCoreObject)
        {
            try
            {
                XmlNode settingsNode = null;

                if (settingsCoreObject == null)
                    return settingsNode;

                var settings = settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData),
                    false) as IWinCCOLEDBSettingsData;

                if (settings != null)
                {
                    var from = new StringBuilder();
                    ICoreObject profileObject = null;

                    var settingsXml = new XmlDocument();

                    settingsNode = settingsXml.CreateNode(XmlNodeType.Element,
                        "WinCCProcessString", null);

                    // "Process Value Archive" gives a WinCCProcessString root; any other archive
                    // value, empty included, gives WinCCAlarmString.
                    if (Convert.ToString(settings.GroupSettingsArchive, OLEDBConstants.CultureInformation) ==
                        "Process Value Archive")
                    {
                        settingsNode = settingsXml.CreateNode(XmlNodeType.Element,
                        "WinCCProcessString", null);
                    }
                    else
                    {
                        settingsNode = settingsXml.CreateNode(XmlNodeType.Element,
                            "WinCCAlarmString", null);
                    }

                    var opcTimeZoneNode = settingsXml.CreateNode(XmlNodeType.Element,
                                            "OpcTimeZone", null);

                    settingsNode.AppendChild(opcTimeZoneNode);

                    var TimeZoneNameNode = settingsXml.CreateNode(XmlNodeType.Element,
                        "TimeZoneName", null);

                    opcTimeZoneNode.AppendChild(TimeZoneNameNode);

                    // The time zone text is the stored display name, the same text the dialog's
                    // combo box saves.
                    var TimeZoneNameTextNode = settingsXml.CreateTextNode(Convert.ToString
                        (settings.TimeSpanTimeZone, OLEDBConstants.CultureInformation));

                    TimeZoneNameNode.AppendChild(TimeZoneNameTextNode);

                    var timeZoneInfoNode = settingsXml.CreateNode(XmlNodeType.Element,
                        "TimeZoneInfo", null);

                    // TimeZoneInfo is derived from the time zone name just written, so both
                    // children describe the same zone.
                    timeZoneInfoNode.InnerText = OLEDBConstants.HexadecimalForTimeZoneInfo(TimeZoneNameTextNode.Value);

                    opcTimeZoneNode.AppendChild(timeZoneInfoNode);

                    var activeActiveNode = settingsXml.CreateNode(XmlNodeType.Element,
                      "ActualActive", null);

                    settingsNode.AppendChild(activeActiveNode);

                    // ActualActive names the OPCTimeSpan element that this method adds further
                    // down.
                    var activeActiveTextNode = settingsXml.CreateTextNode("OPCTimeSpan");

                    activeActiveNode.AppendChild(activeActiveTextNode);

                    var lastRequestNode = settingsXml.CreateNode(XmlNodeType.Element,
                      "LastRequest", null);

                    settingsNode.AppendChild(lastRequestNode);

                    // LastRequest always has the fixed values Option 0, OPCItem "{}" and MaxTime
                    // 120; nothing in the settings changes them.
                    var optionNode = settingsXml.CreateNode(XmlNodeType.Element,
                      "Option", null);

                    lastRequestNode.AppendChild(optionNode);

                    var optionTextNode = settingsXml.CreateTextNode("0");

                    optionNode.AppendChild(optionTextNode);

                    var opcItemNode = settingsXml.CreateNode(XmlNodeType.Element,
                      "OPCItem", null);

                    lastRequestNode.AppendChild(opcItemNode);

                    var opcItemTextNode = settingsXml.CreateTextNode("{}");

                    opcItemNode.AppendChild(opcItemTextNode);

                    var maxTimeNode = settingsXml.CreateNode(XmlNodeType.Element,
                      "MaxTime", null);

                    lastRequestNode.AppendChild(maxTimeNode);

                    var maxTimeTextNode = settingsXml.CreateTextNode("120");

                    maxTimeNode.AppendChild(maxTimeTextNode);

                    var opcTimeSpanNode = settingsXml.CreateNode(XmlNodeType.Element,
                        "OPCTimeSpan", null);

                    settingsNode.AppendChild(opcTimeSpanNode);

                    var fromNode = settingsXml.CreateNode(XmlNodeType.Element,
                      "From", null);

                    opcTimeSpanNode.AppendChild(fromNode);

                    // The From item ID is wrapped in braces; for example, a From value of A.B
                    // becomes {A.B}.
                    from.Append("{");
                    from.Append(Convert.ToString(settings.From, OLEDBConstants.CultureInformation));
                    from.Append("}");

                    var fromTextNode = settingsXml.CreateTextNode(from.ToString());

                    fromNode.AppendChild(fromTextNode);

                    var toNode = settingsXml.CreateNode(XmlNodeType.Element,
                      "To", null);

                    opcTimeSpanNode.AppendChild(toNode);

                    // The single stored To value serves two modes: with plus/minus off it goes
                    // into To in braces and Difference stays empty; with it on, To stays empty and
                    // Difference holds the raw value, which the dialog labels in ms. For example,
                    // To = 5000 with plus/minus on gives an empty To and Difference 5000.
                    if (!Convert.ToBoolean(settings.PlusMinusRadioButon, OLEDBConstants.CultureInformation))
                    {
                        from = new StringBuilder();
                        from.Append("{");
                        from.Append(Convert.ToString(settings.To, OLEDBConstants.CultureInformation));
                        from.Append("}");

                        var toTextNode = settingsXml.CreateTextNode(from.ToString());

                        toNode.AppendChild(toTextNode);
                    }
                    else
                    {
                        var toTextNode = settingsXml.CreateTextNode(string.Empty);

                        toNode.AppendChild(toTextNode);
                    }

                    var differenceNode = settingsXml.CreateNode(XmlNodeType.Element,
                      "Difference", null);

                    opcTimeSpanNode.AppendChild(differenceNode);

                    if (Convert.ToBoolean(settings.PlusMinusRadioButon, OLEDBConstants.CultureInformation))
                    {
                        var differenceTextNode = settingsXml.CreateTextNode(
                            Convert.ToString(settings.To, OLEDBConstants.CultureInformation));

                        differenceNode.AppendChild(differenceTextNode);
                    }
                    else
                    {
                        var differenceTextNode = settingsXml.CreateTextNode(string.Empty);

                        differenceNode.AppendChild(differenceTextNode);
                    }

                    // The Select, From and Where elements are added only for the "Alarm Message
                    // Archive" value, and only when Events converts to a non-empty string.
                    if (Convert.ToString(settings.GroupSettingsArchive,
                        OLEDBConstants.CultureInformation) == "Alarm Message Archive" &&
                        !string.IsNullOrEmpty(Convert.ToString(settings.Events,
                        OLEDBConstants.CultureInformation)))
                    {
                        var selectNode = settingsXml.CreateNode(XmlNodeType.Element, "Select", null);

                        settingsNode.AppendChild(selectNode);

                        XmlText selectTextNode = null;
                        from = new StringBuilder();
                        // Walks from the settings object's parent to its linked connection list,
                        // then to every linked connection.
                        profileObject = settingsCoreObject.GetParent();

                        if (profileObject != null)
                        {
                            profileObject =
                                profileObject.GetLinkedObject(
                                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList",
                                    GetLinkedObjectsFlags.Multilevel |
                                    GetLinkedObjectsFlags.CoOwnership |
                                    GetLinkedObjectsFlags.OwnerIsParent);
                        }

                        ICoreObjectCollection connections = null;

                        if (profileObject != null)
                        {
                            connections = profileObject.GetLinkedObjects(
                            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection",
                            GetLinkedObjectsFlags.Multilevel | GetLinkedObjectsFlags.CoOwnership |
                            GetLinkedObjectsFlags.OwnerIsParent);
                        }
                        if (connections != null)
                        {
                            foreach (ICoreObject connection in connections)
                            {
                                // A connection adds its ShortDescProvider only when it has
                                // connection data and a provider connection type with core
                                // attributes; others are skipped.
                                if (connection.GetAttributeSet(typeof(IConnectionData),
                                    false) is IConnectionData)
                                {
                                    var opcProvider = (connection.GetAttributeSet(
                                        typeof(IConnectionData), false) as IConnectionData).ProviderConnectionType;

                                    if (opcProvider != null && opcProvider.GetAttributeSet(typeof(ICoreAttributes),
                                        false) is ICoreAttributes)
                                    {
                                        var provider = (connection.GetAttributeSet(
                                            typeof(IConnectionData), false) as IConnectionData).ShortDescProvider;

                                        from.Append(provider);
                                        from.Append(",");
                                    }
                                }
                            }
                        }

                        // Each provider was followed by a comma, so the last character is cut:
                        // providers P1 and P2 give "P1,P2,", stored as "P1,P2". With no providers,
                        // Select is empty.
                        if (from.ToString() != string.Empty)
                        {
                            selectTextNode = settingsXml.CreateTextNode(from.ToString().Substring(0, (from.Length - 1)));
                        }
                        else
                        {
                            selectTextNode = settingsXml.CreateTextNode(string.Empty);
                        }
                        selectNode.AppendChild(selectTextNode);

                        var selectFromNode = settingsXml.CreateNode(XmlNodeType.Element, "From", null);

                        settingsNode.AppendChild(selectFromNode);

                        string selectProviderFrom = null;

                        // The view name depends on whether CheckAlarmViewTypeOld accepts the
                        // object and on the archive language compared with the localized resource
                        // names; a language matching none of the seven gives an empty From.
                        if (CommonHelper.SingletonInstance.CheckAlarmViewTypeOld(settingsCoreObject))
                        {
                            if (settings.ArchiveLanguage == Resources.COM_GermanResX)
                            {
                                selectProviderFrom = "AlgViewDeu";
                            }
                            else if (settings.ArchiveLanguage == Resources.COM_EnglishResX)
                            {
                                selectProviderFrom = "AlgViewEnu";
                            }
                            else if (settings.ArchiveLanguage == Resources.COM_SpanishResX)
                            {
                                selectProviderFrom = "AlgViewEsp";
                            }
                            else if (settings.ArchiveLanguage == Resources.COM_FrenchResX)
                            {
                                selectProviderFrom = "AlgViewFra";
                            }
                            else if (settings.ArchiveLanguage == Resources.WinCCOLEDB_ArchiveLanguageComboBox_ItalianResX)
                            {
                                selectProviderFrom = "AlgViewIta";
                            }
                            else if (settings.ArchiveLanguage == Resources.WinCCOLEDB_ArchiveLanguageComboBox_ChineseResX)
                            {
                                selectProviderFrom = "AlgViewChn";
                            }
                            else if (settings.ArchiveLanguage == Resources.WinCCOLEDB_ArchiveLanguageComboBox_JapaneseResX)
                            {
                                selectProviderFrom = "AlgViewJpn";
                            }
                            else
                            {
                                selectProviderFrom = string.Empty;
                            }
                        }
                        else
                        {
                            if (settings.ArchiveLanguage == Resources.COM_GermanResX)
                            {
                                selectProviderFrom = "AlgViewExDeu_ID";
                            }
                            else if (settings.ArchiveLanguage == Resources.COM_EnglishResX)
                            {
                                selectProviderFrom = "AlgViewExEnu_ID";
                            }
                            else if (settings.ArchiveLanguage == Resources.COM_SpanishResX)
                            {
                                selectProviderFrom = "AlgViewExEsp_ID";
                            }
                            else if (settings.ArchiveLanguage == Resources.COM_FrenchResX)
                            {
                                selectProviderFrom = "AlgViewExFra_ID";
                            }
                            else if (settings.ArchiveLanguage == Resources.WinCCOLEDB_ArchiveLanguageComboBox_ItalianResX)
                            {
                                selectProviderFrom = "AlgViewExIta_ID";
                            }
                            else if (settings.ArchiveLanguage == Resources.WinCCOLEDB_ArchiveLanguageComboBox_ChineseResX)
                            {
                                selectProviderFrom = "AlgViewExChn_ID";
                            }
                            else if (settings.ArchiveLanguage == Resources.WinCCOLEDB_ArchiveLanguageComboBox_JapaneseResX)
                            {
                                selectProviderFrom = "AlgViewExJpn_ID";
                            }
                            else
                            {
                                selectProviderFrom = string.Empty;
                            }
                        }

                        var selectFromTextNode = settingsXml.CreateTextNode(selectProviderFrom);

                        selectFromNode.AppendChild(selectFromTextNode);

                        var whereNode = settingsXml.CreateNode(XmlNodeType.Element, "Where", null);

                        settingsNode.AppendChild(whereNode);

                        // Builds an OR of bracketed message-number tests, one per event. An entry
                        // with exactly one '-' becomes a range; any other entry is used as written
                        // in MsgNr=.
                        from = new StringBuilder("( ");

                        string ev = null;

                        foreach (object eventValue in settings.Events)
                        {
                            ev = eventValue.ToString();

                            var splitValue = ev.Split('-');

                            if (splitValue.Length == 2)
                            {
                                from.Append(" MsgNr>=");
                                from.Append(splitValue[0]);
                                from.Append(" AND MsgNr<=");
                                from.Append(splitValue[1]);
                                from.Append(" ) OR (");
                            }
                            else
                            {
                                from.Append(" MsgNr=");
                                from.Append(ev);
                                from.Append(" ) OR (");
                            }
                        }
                        // Each test ends with " ) OR (", and cutting 4 characters removes the
                        // final "OR (". Events 5-10 and 20 give "(  MsgNr>=5 AND MsgNr<=10 ) OR (
                        // MsgNr=20 ) ". If the loop adds nothing, the builder holds only "( ",
                        // Substring throws ArgumentOutOfRangeException, an ArgumentException, and
                        // the method returns null.
                        from = new StringBuilder(from.ToString().Substring(0, (from.Length - 4)));

                        var whereTextNode = settingsXml.CreateTextNode(from.ToString());

                        whereNode.AppendChild(whereTextNode);
                    }
                    return settingsNode;
                }
            }
            catch (Exception ex)
            {
                // Only these two exception types turn into a null result; any other exception is
                // rethrown.
                if (ex is ArgumentException || ex is InvalidOperationException)
                {
                    return null;
                }
                throw;
            }
            return null;
        }

        /// <summary>
        /// Callback registered with the item browser. It keeps only the item ID and data type,
        /// which the Apply buttons then copy; access rights and the array flag are ignored.
        /// </summary>
        private void OpcItemClickEvent(string itemID,
            string accessRights, string dataType, bool array)
        {
            m_OpcItem = itemID;
            m_OpcDataType = dataType;
        }

        private void TimeSpan_Load(object sender, EventArgs e)
        {
            try
            {
                UpdateUI();

                // The combo box lists the display name of each time zone in the shared collection,
                // in collection order, and the stored zone name is then assigned as its text.
                var timeZoneInfos = OLEDBConstants.TimeZoneInfoCollection;

                foreach (TimeZoneInfo timeZoneInfo in timeZoneInfos)
                {
                    TimeZoneComboBox.Items.Add(timeZoneInfo.DisplayName);
                }

                // Without a core object or settings attribute set, the controls keep their
                // designer defaults: empty boxes and To selected.
                if (m_CoreObject != null && m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) != null)
                {
                    TimeZoneComboBox.Text = (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData),
                        false) as IWinCCOLEDBSettingsData).TimeSpanTimeZone;

                    FromTextBox.Text = (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData),
                        false) as IWinCCOLEDBSettingsData).From;

                    ToTextBox.Text = (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData),
                        false) as IWinCCOLEDBSettingsData).To;


                    // The two radio buttons are set from the single stored PlusMinusRadioButon
                    // flag, one as its negation, so exactly one of them is checked.
                    ToRadioButton.Checked = !Convert.ToBoolean((m_CoreObject.GetAttributeSet(
                        typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).PlusMinusRadioButon,
                         OLEDBConstants.CultureInformation);

                    PlusMinusRadioButton.Checked = Convert.ToBoolean((m_CoreObject.GetAttributeSet(
                        typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).PlusMinusRadioButon,
                        OLEDBConstants.CultureInformation);
                }
            }
            catch (Exception ex)
            {
                // These exception types end loading silently, so the dialog can open with only
                // some fields filled; any other exception is rethrown.
                if (ex is ArgumentException || ex is OutOfMemoryException || ex is System.Security.SecurityException ||
                    ex is FormatException || ex is InvalidCastException)
                {
                    return;
                }
                throw;
            }
        }

        /// <summary>
        /// Copies the last clicked item into From and keeps its data type with it; before any click
        /// both copied values are null.
        /// </summary>
        private void ApplyFromButton_Click(object sender, EventArgs e)
        {
            FromTextBox.Text = m_OpcItem;
            m_OpcFromDataType = m_OpcDataType;
        }

        /// <summary>
        /// Same as ApplyFromButton_Click, but for To and m_OpcToDataType.
        /// </summary>
        private void ApplyToButton_Click(object sender, EventArgs e)
        {
            ToTextBox.Text = m_OpcItem;
            m_OpcToDataType = m_OpcDataType;
        }

        /// <summary>
        /// Writes all six values by full property name, then closes. Only the plus/minus state is
        /// saved, because the To radio button is always its opposite.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData." +
                "IWinCCOLEDBSettingsData.TimeSpanTimeZone"].PropertyValue = TimeZoneComboBox.Text;

            m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData." +
               "IWinCCOLEDBSettingsData.From"].PropertyValue = FromTextBox.Text;

            m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData." +
                "IWinCCOLEDBSettingsData.FromDataType"].PropertyValue = m_OpcFromDataType;

            m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData." +
                "IWinCCOLEDBSettingsData.To"].PropertyValue = ToTextBox.Text;

            m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData." +
                "IWinCCOLEDBSettingsData.ToDataType"].PropertyValue = m_OpcToDataType;

            m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData." +
                "IWinCCOLEDBSettingsData.PlusMinusRadioButon"].PropertyValue = PlusMinusRadioButton.Checked;

            Close();
        }

        private void RejectButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Removes the OK and Cancel handlers added in the constructor and disposes the designer's
        /// component container when it exists, before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (OkButton != null)
                {
                    OkButton.Click -= OkButton_Click;
                }

                if (RejectButton != null)
                {
                    RejectButton.Click -= RejectButton_Click;
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
