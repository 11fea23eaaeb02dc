/*
 * Provides a settings dialog for the startup behavior of a WinCC OLE DB provider, and builds the
 * XML settings string that the provider consumes. The constructor reads the stored settings and
 * OPC server data from a core object and embeds an OPC item browser in a panel. The Load handler
 * fills the controls from the stored settings. The OK handler writes them back through the core
 * object's property container. The static CreateXML works on its own: it reads the same stored
 * settings, the linked connection list, and the archive language, and produces an element tree
 * with time zone, first-transfer, time span and, for alarm archives, provider, view and
 * message-number filter parts. The OPC browser callback, the Apply button and the OK handler share
 * the picked item and data type through two fields.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
    /// <summary>
    /// Dialog Conatining Start Up Behavior Settings
    /// </summary>
    public class StartUpBehavior : DialogWindow
    {
        /// <summary>
        /// Settings object that the dialog edits. It stays null when the constructor is given null,
        /// and then none of the later setup runs.
        /// </summary>
        private ICoreObject m_CoreObject = null;
        /// <summary>
        /// Property container obtained from the core object's service provider. OkButton_Click
        /// writes every setting through adapters indexed by their full property names.
        /// </summary>
        private IPropertyContainer m_PropCont = null;
        /// <summary>
        /// Browser control hosted in OPCPanel. It reports item selections through
        /// OpcItemClickEvent.
        /// </summary>
        private OpcdaItemBrowser m_OpcItemBrowser = null;
        /// <summary>
        /// Item ID most recently picked in the browser. ApplyButton_Click copies it into
        /// OPCItemTextBox; it is null until the first pick.
        /// </summary>
        private string m_OpcItem = null;
        /// <summary>
        /// Data type written back as OPCItemDataType on OK. It is seeded from the stored settings
        /// at construction and replaced whenever a browser item is picked, so an unchanged dialog
        /// writes the stored type back.
        /// </summary>
        private string m_OpcDataType = null;


        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="corObj">ICoreObject corObj</param>
        /// <param name="workingContext">IWorkingContext workingContext</param>
        public StartUpBehavior(ICoreObject corObj, IWorkingContext workingContext)
        {
            // The designer controls must exist before anything below touches OPCPanel, the radio
            // buttons or the OK and Reject buttons.
            InitializeComponent();
            if (corObj == null)
            {
                // With no core object the dialog keeps only its designer state: no browser is
                // created and the OK and Reject handlers are not attached.
                return;
            }
            if (corObj != null)
            {
                m_CoreObject = corObj;
            }
            // The property container is the write path used by OkButton_Click. Reading goes
            // through GetAttributeSet instead.
            m_PropCont = ((IServiceProvider)m_CoreObject).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            if (string.IsNullOrEmpty(m_OpcDataType))
            {
                // Loads the stored OPC item data type, so that pressing OK without a new browser
                // pick keeps the stored value instead of writing null.
                m_OpcDataType = Convert.ToString((m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).OPCItemDataType, OLEDBConstants.CultureInformation);
            }
            // When the object carries OPC server data, the browser is pointed at that server. The
            // server name, node name and CLSID are each converted to strings with the shared
            // culture.
            if ((m_CoreObject.GetAttributeSet(typeof(IOPCServerData), false) is IOPCServerData))
            {
                string serverName = Convert.ToString((m_CoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData).OPCServer, OLEDBConstants.CultureInformation);
                string nodeName = Convert.ToString((m_CoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData).NodeName, OLEDBConstants.CultureInformation);
                string clsId = Convert.ToString((m_CoreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData).CLSID, OLEDBConstants.CultureInformation);
                m_OpcItemBrowser = new OpcdaItemBrowser(serverName, nodeName, clsId, m_CoreObject, workingContext);
            }
            else
            {
                // Without server data the browser still gets the core object and working context,
                // but empty server, node and CLSID strings.
                m_OpcItemBrowser = new OpcdaItemBrowser(string.Empty, string.Empty, string.Empty, m_CoreObject, workingContext);
            }
            // The browser is placed inside OPCPanel and docked to fill it, so it takes the panel's
            // designer size of 701 by 199.
            OPCPanel.Controls.Add(m_OpcItemBrowser);
            m_OpcItemBrowser.Dock = DockStyle.Fill;
            // Registers the selection callback. Each item picked in the browser updates m_OpcItem
            // and m_OpcDataType.
            m_OpcItemBrowser.OpcRegisterCallBack(OpcItemClickEvent);
            // Sets the default choice. StartUpBehavior_Load replaces it from the stored
            // TransferNothing flag when settings exist.
            TransferNothingRadioButton.Checked = true;
            ShowAcknowledgeArea = true;
            // These handlers are attached only after a valid core object is known, and Dispose
            // detaches them again.
            OkButton.Click += new EventHandler(OkButton_Click);
            RejectButton.Click += new EventHandler(RejectButton_Click);
        }

        /// <summary>
        /// Replaces the English designer texts with localized resource strings. It is called from
        /// StartUpBehavior_Load, so the localized texts are in place before the dialog is first
        /// shown.
        /// </summary>
        private void UpdateUI()
        {
            this.Text = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_StartupBehaviorResX;
            TimeZonefordataofOPCVariablesLabel.MultiLanguageText = (MultiLanguageString)Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_TimeZonefordataofOPCVariablesLabelResX;
            BehaviorofFirstTransferGroupBox.Text = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_BehaviorOfFirstTransferResX;
            TransferNothingRadioButton.MultiLanguageText = (MultiLanguageString)Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_TransferCurrentArchiveValuesResX;
            PointintimedefinedinOPCitemRadioButton.MultiLanguageText = (MultiLanguageString)Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_PointOPCItemResX;
            ApplyButton.MultiLanguageText = (MultiLanguageString)Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_ApplyResX;
            MaximumTimeLabel.MultiLanguageText = (MultiLanguageString)Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_MaximumTimeLabelResX;
            MinLabel.MultiLanguageText = (MultiLanguageString)Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_MinuteResX;
        }

        /// <summary>
        /// Creeate provider settings string for startup behavior dialog
        /// </summary>
        /// <param name="settingsCoreObject">ICoreObject settingsCoreObject</param>
        /// <returns>XmlNode object</returns>
        internal static IXPathNavigable CreateXML(ICoreObject settingsCoreObject)
        {
            // InvalidOperationException and ArgumentException make the method return null. Any
            // other exception is rethrown wrapped in an IdbcsException tagged "OLEDB".
            try
            {
                ICoreObject parent = null;
                // Every node is created by this local document but never attached to it. The
                // caller receives a free-standing element owned by it.
                XmlDocument xmlDocument = new XmlDocument();
                XmlNode xmlNode = null;
                if (settingsCoreObject == null)
                {
                    // A null settings object yields null, just like a settings object without
                    // IWinCCOLEDBSettingsData, which skips the block below.
                    return xmlNode;
                }
                IWinCCOLEDBSettingsData provSettingsData = settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData;
                if (provSettingsData != null)
                {
                    // The root element depends on the archive group. An exact "Process Value
                    // Archive" gives WinCCProcessString; every other value, including "Alarm
                    // Message Archive", gives WinCCAlarmString.
                    if (Convert.ToString(provSettingsData.GroupSettingsArchive, OLEDBConstants.CultureInformation) == "Process Value Archive")
                    {
                        xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "WinCCProcessString", null);
                    }
                    else
                    {
                        xmlNode = xmlDocument.CreateNode(XmlNodeType.Element, "WinCCAlarmString", null);
                    }
                    StringBuilder stringBuilder = new StringBuilder();
                    XmlNode opcTimeZone = xmlDocument.CreateNode(XmlNodeType.Element, "OpcTimeZone", null);
                    xmlNode.AppendChild(opcTimeZone);
                    XmlNode timeZoneName = xmlDocument.CreateNode(XmlNodeType.Element, "TimeZoneName", null);
                    opcTimeZone.AppendChild(timeZoneName);
                    XmlText timeZone = xmlDocument.CreateTextNode(Convert.ToString(provSettingsData.StartUpTimeZone, OLEDBConstants.CultureInformation));
                    timeZoneName.AppendChild(timeZone);
                    XmlNode timeZoneInfo = xmlDocument.CreateNode(XmlNodeType.Element, "TimeZoneInfo", null);
                    // TimeZoneInfo holds a hexadecimal encoding of the stored time zone name.
                    // OLEDBConstants computes it from the text node created just above.
                    timeZoneInfo.InnerText = OLEDBConstants.HexadecimalForTimeZoneInfo(timeZone.Value);
                    opcTimeZone.AppendChild(timeZoneInfo);
                    XmlNode startUpTimeZoneActive = xmlDocument.CreateNode(XmlNodeType.Element, "ActualActive", null);
                    xmlNode.AppendChild(startUpTimeZoneActive);
                    // ActualActive always names "LastRequest", whatever the first-transfer option
                    // is.
                    XmlText actionActual = xmlDocument.CreateTextNode("LastRequest");
                    startUpTimeZoneActive.AppendChild(actionActual);
                    XmlNode lastRequest = xmlDocument.CreateNode(XmlNodeType.Element, "LastRequest", null);
                    xmlNode.AppendChild(lastRequest);
                    XmlNode option = xmlDocument.CreateNode(XmlNodeType.Element, "Option", null);
                    lastRequest.AppendChild(option);
                    XmlText opcItemDefinedtime = null;
                    // Option is "3" when the point in time comes from an OPC item, and "0"
                    // otherwise.
                    if (provSettingsData.PointintimedefinedinOPCitem)
                    {
                        opcItemDefinedtime = xmlDocument.CreateTextNode("3");
                    }
                    else
                    {
                        opcItemDefinedtime = xmlDocument.CreateTextNode("0");
                    }
                    option.AppendChild(opcItemDefinedtime);
                    XmlNode opcItem = xmlDocument.CreateNode(XmlNodeType.Element, "OPCItem", null);
                    lastRequest.AppendChild(opcItem);
                    // The OPC item is wrapped in braces. For example, a stored item "Tag1" becomes
                    // "{Tag1}".
                    stringBuilder.Append("{");
                    stringBuilder.Append(Convert.ToString(provSettingsData.OPCItem, OLEDBConstants.CultureInformation));
                    stringBuilder.Append("}");
                    XmlText opcItemVal = xmlDocument.CreateTextNode(stringBuilder.ToString());
                    opcItem.AppendChild(opcItemVal);
                    XmlNode maxTime = xmlDocument.CreateNode(XmlNodeType.Element, "MaxTime", null);
                    lastRequest.AppendChild(maxTime);
                    XmlText maxTimeMin = xmlDocument.CreateTextNode(Convert.ToString(provSettingsData.MaxTime, OLEDBConstants.CultureInformation));
                    maxTime.AppendChild(maxTimeMin);
                    XmlNode opcTimeSpan = xmlDocument.CreateNode(XmlNodeType.Element, "OPCTimeSpan", null);
                    xmlNode.AppendChild(opcTimeSpan);
                    XmlNode opcTsFrom = xmlDocument.CreateNode(XmlNodeType.Element, "From", null);
                    opcTimeSpan.AppendChild(opcTsFrom);
                    // The OPCTimeSpan part is fixed: From holds "{}" and To and Difference are
                    // empty, independent of the stored settings.
                    XmlText opcTsFromValue = xmlDocument.CreateTextNode("{}");
                    opcTsFrom.AppendChild(opcTsFromValue);
                    XmlNode opcTsTo = xmlDocument.CreateNode(XmlNodeType.Element, "To", null);
                    opcTimeSpan.AppendChild(opcTsTo);
                    XmlText opcTsToValue = xmlDocument.CreateTextNode(string.Empty);
                    opcTsTo.AppendChild(opcTsToValue);
                    XmlNode opcTsDifference = xmlDocument.CreateNode(XmlNodeType.Element, "Difference", null);
                    opcTimeSpan.AppendChild(opcTsDifference);
                    XmlText opcTsDifferenceVal = xmlDocument.CreateTextNode(string.Empty);
                    opcTsDifference.AppendChild(opcTsDifferenceVal);
                    // The Select, From and Where parts are added only for an alarm archive that
                    // has a non-empty Events value. Process archives end after OPCTimeSpan.
                    if (Convert.ToString(provSettingsData.GroupSettingsArchive, OLEDBConstants.CultureInformation) == "Alarm Message Archive"
                            && !string.IsNullOrEmpty(Convert.ToString(provSettingsData.Events, OLEDBConstants.CultureInformation)))
                    {
                        XmlNode alarmProvider = xmlDocument.CreateNode(XmlNodeType.Element, "Select", null);
                        xmlNode.AppendChild(alarmProvider);
                        XmlText provName = null;
                        stringBuilder = new StringBuilder();
                        // The provider list is found by walking from the settings' parent to its
                        // linked ConnectionList, and from there to all linked Connection objects.
                        // A missing link at either step leaves the list empty.
                        parent = settingsCoreObject.GetParent();
                        if (parent != null)
                        {
                            parent = parent.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList"
                                                            , GetLinkedObjectsFlags.DoNotDealWithLinkedObjects | GetLinkedObjectsFlags.Default);
                        }
                        ICoreObjectCollection provConnection = null;
                        if (parent != null)
                        {
                            provConnection = parent.GetLinkedObjects("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection"
                                                                     , GetLinkedObjectsFlags.DoNotDealWithLinkedObjects | GetLinkedObjectsFlags.Default);
                        }
                        if (provConnection != null)
                        {
                            foreach (ICoreObject connection in provConnection)
                            {
                                // A connection contributes its ShortDescProvider only when it has
                                // connection data, a non-null provider connection type, and that
                                // type carries core attributes. Each accepted name is followed by
                                // a comma.
                                if (connection.GetAttributeSet(typeof(IConnectionData), false) is IConnectionData)
                                {
                                    ICoreObject connectionType = (connection.GetAttributeSet(typeof(IConnectionData), false) as IConnectionData).ProviderConnectionType;
                                    if (connectionType != null)
                                    {
                                        if (connectionType.GetAttributeSet(typeof(ICoreAttributes), false) is ICoreAttributes)
                                        {
                                            string connectionString = (connection.GetAttributeSet(typeof(IConnectionData), false) as IConnectionData).ShortDescProvider;
                                            stringBuilder.Append(connectionString);
                                            stringBuilder.Append(",");
                                        }
                                    }
                                }
                            }
                        }
                        if (stringBuilder.ToString() != string.Empty)
                        {
                            // The trailing comma is dropped. For example, "A,B," becomes "A,B".
                            // With no accepted connection, Select holds empty text.
                            provName = xmlDocument.CreateTextNode(stringBuilder.ToString().Substring(0, stringBuilder.Length - 1));
                        }
                        else
                        {
                            provName = xmlDocument.CreateTextNode(string.Empty);
                        }
                        alarmProvider.AppendChild(provName);
                        XmlNode fromNode = xmlDocument.CreateNode(XmlNodeType.Element, "From", null);
                        xmlNode.AppendChild(fromNode);
                        string fromText = null;
                        // The view name depends on the alarm view type and the archive language.
                        // The old type uses AlgView plus a language code, the newer one AlgViewEx
                        // plus the code and "_ID". ArchiveLanguage is compared with the localized
                        // resource strings, so it must equal that resource text exactly; any other
                        // language leaves From empty.
                        if (CommonHelper.SingletonInstance.CheckAlarmViewTypeOld(settingsCoreObject))
                        {
                            if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_GermanResX)
                            {
                                fromText = "AlgViewDeu";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_EnglishResX)
                            {
                                fromText = "AlgViewEnu";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_SpanishResX)
                            {
                                fromText = "AlgViewEsp";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_FrenchResX)
                            {
                                fromText = "AlgViewFra";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_ArchiveLanguageComboBox_ItalianResX)
                            {
                                fromText = "AlgViewIta";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_ArchiveLanguageComboBox_ChineseResX)
                            {
                                fromText = "AlgViewChn";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_ArchiveLanguageComboBox_JapaneseResX)
                            {
                                fromText = "AlgViewJpn";
                            }
                            else
                            {
                                fromText = string.Empty;
                            }
                        }
                        else
                        {
                            if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_GermanResX)
                            {
                                fromText = "AlgViewExDeu_ID";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_EnglishResX)
                            {
                                fromText = "AlgViewExEnu_ID";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_SpanishResX)
                            {
                                fromText = "AlgViewExEsp_ID";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_FrenchResX)
                            {
                                fromText = "AlgViewExFra_ID";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_ArchiveLanguageComboBox_ItalianResX)
                            {
                                fromText = "AlgViewExIta_ID";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_ArchiveLanguageComboBox_ChineseResX)
                            {
                                fromText = "AlgViewExChn_ID";
                            }
                            else if (provSettingsData.ArchiveLanguage == Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.WinCCOLEDB_ArchiveLanguageComboBox_JapaneseResX)
                            {
                                fromText = "AlgViewExJpn_ID";
                            }
                            else
                            {
                                fromText = string.Empty;
                            }
                        }
                        XmlText from = xmlDocument.CreateTextNode(fromText);
                        fromNode.AppendChild(from);
                        XmlNode whereNode = xmlDocument.CreateNode(XmlNodeType.Element, "Where", null);
                        xmlNode.AppendChild(whereNode);
                        // The Where clause is built as an OR chain of parenthesized message-number
                        // conditions, starting from "( ".
                        stringBuilder = new StringBuilder("( ");
                        //cr565777 Stores the value ranges selected by the user
                        string valueRange = null;
                        // Each Events entry is either a range "start-end" or a single number,
                        // parsed as a long with invariant culture. An entry that does not parse is
                        // skipped. For example, "1-2-3" splits into three parts, falls to the
                        // single-number branch and fails there, and "-5" splits into an empty
                        // first part and is skipped too.
                        foreach (object obj in provSettingsData.Events)
                        {
                            valueRange = obj.ToString();
                            string[] rangeValues = valueRange.Split('-');
                            long rangeStart;
                            long rangeEnd;
                            if (rangeValues.Length == 2)
                            {
                                if (!long.TryParse(rangeValues[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out rangeStart)
                                    || !long.TryParse(rangeValues[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out rangeEnd))
                                {
                                    continue;
                                }
                                stringBuilder.Append(" MsgNr>=");
                                stringBuilder.Append(rangeStart.ToString(CultureInfo.InvariantCulture));
                                stringBuilder.Append(" AND MsgNr<=");
                                stringBuilder.Append(rangeEnd.ToString(CultureInfo.InvariantCulture));
                                stringBuilder.Append(" ) OR (");
                            }
                            else
                            {
                                long messageNumber;
                                if (!long.TryParse(valueRange.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out messageNumber))
                                {
                                    continue;
                                }
                                stringBuilder.Append(" MsgNr=");
                                stringBuilder.Append(messageNumber.ToString(CultureInfo.InvariantCulture));
                                stringBuilder.Append(" ) OR (");
                            }
                        }

                        // Cutting the last four characters removes the trailing "OR (" left by the
                        // final entry. For example, entries "10-20" and "35" give "(  MsgNr>=10
                        // AND MsgNr<=20 ) OR ( MsgNr=35 ) ". If no entry parsed, the builder holds
                        // only "( ", the length becomes negative, and Substring throws an
                        // ArgumentOutOfRangeException, which the catch below turns into a null
                        // result.
                        stringBuilder = new StringBuilder(stringBuilder.ToString().Substring(0, stringBuilder.Length - 4));
                        XmlText whereText = xmlDocument.CreateTextNode(stringBuilder.ToString());
                        whereNode.AppendChild(whereText);
                    }
                }
                // For a process archive, or an alarm archive without events, the element ends
                // after OPCTimeSpan.
                return xmlNode;
            }
            catch (Exception ex)
            {
                if (ex is InvalidOperationException || ex is ArgumentException)
                {
                    return null;
                }
                else
                {
                    throw new IdbcsException("OLEDB", ex);
                }
            }
        }

        /// <summary>
        /// Callback function from Data Set Browser, called when OPC item is seleccted
        /// </summary>
        /// <param name="itemID">string itemID</param>
        /// <param name="accessRights">string accessRights</param>
        /// <param name="dataType">string dataType</param>
        /// <param name="array">bool array</param>
        void OpcItemClickEvent(string itemID, string accessRights, string dataType, bool array)
        {
            // This only records the pick. The text box changes only when Apply is pressed, but the
            // data type is written on OK even without Apply.
            m_OpcItem = itemID;
            m_OpcDataType = dataType;
        }

        /// <summary>
        /// The combo box is filled with time zone display names before the stored StartUpTimeZone
        /// is assigned as its text, so the stored value can be matched against the listed names.
        /// </summary>
        void StartUpBehavior_Load(object sender, EventArgs e)
        {
            ReadOnlyCollection<TimeZoneInfo> timeZones;
            try
            {
                UpdateUI();
                timeZones = OLEDBConstants.TimeZoneInfoCollection;
                foreach (TimeZoneInfo timeZone in timeZones)
                {
                    TimeZoneComboBox.Items.Add(timeZone.DisplayName);
                }
                // The stored values are loaded only when the core object and its OLE DB settings
                // exist. Otherwise the designer defaults stay.
                if (m_CoreObject != null && (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) != null))
                {
                    TimeZoneComboBox.Text = (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).StartUpTimeZone;
                    // A false TransferNothing flag selects the point-in-time option, so the stored
                    // PointintimedefinedinOPCitem flag is not read here.
                    if ((m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).TransferNothing)
                    {
                        TransferNothingRadioButton.Checked = true;
                    }
                    else
                    {
                        PointintimedefinedinOPCitemRadioButton.Checked = true;
                    }
                    OPCItemTextBox.Text = (m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).OPCItem;
                    MaxTimeTextBox.Text = Convert.ToString((m_CoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).MaxTime, OLEDBConstants.CultureInformation);
                }
            }
            catch (Exception ex)
            {
                // ArgumentException, OutOfMemoryException and SecurityException are swallowed and
                // the dialog stays as far as it got. Any other exception is rethrown.
                if (ex is ArgumentException || ex is OutOfMemoryException || ex is System.Security.SecurityException)
                {
                    timeZones = null;
                }
                else
                {
                    throw;
                }
            }
        }

        void RejectButton_Click(object sender, EventArgs e)
        {
            // Closes the dialog without writing anything back.
            Close();
        }

        void OkButton_Click(object sender, EventArgs e)
        {
            // The time zone adapter is looked up before the try block. Each other setting is
            // looked up by its full property name and written only when its adapter exists.
            IPropertyAdapter timeZone = m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.StartUpTimeZone"];
            try
            {
                // the maximum time is read first, so that a wrong number writes none of the settings
                int maxTime = Convert.ToInt32(MaxTimeTextBox.Text, OLEDBConstants.CultureInformation);
                // Writes happen in order: time zone, both radio flags, OPC item, data type, then
                // maximum time. An exception after the first write leaves the earlier writes in
                // place.
                if (m_PropCont != null)
                {
                    if (timeZone != null)
                    {
                        timeZone.PropertyValue = TimeZoneComboBox.Text;
                    }
                    if (m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.TransferNothing"] != null)
                    {
                        m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.TransferNothing"].PropertyValue = TransferNothingRadioButton.Checked;
                    }
                    if (m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.PointintimedefinedinOPCitem"] != null)
                    {
                        m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.PointintimedefinedinOPCitem"].PropertyValue = PointintimedefinedinOPCitemRadioButton.Checked;
                    }
                    if (m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OPCItem"] != null)
                    {
                        m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OPCItem"].PropertyValue = OPCItemTextBox.Text;
                    }
                    if (m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OPCItemDataType"] != null)
                    {
                        m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.OPCItemDataType"].PropertyValue = m_OpcDataType;
                    }
                    if (m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.MaxTime"] != null)
                    {
                        m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.MaxTime"].PropertyValue = maxTime;
                    }
                    // The dialog closes only after all the writes have gone through.
                    Close();
                }
            }
            catch (Exception ex)
            {
                // A bad or out-of-range maximum time, or a failing write, is swallowed and the
                // dialog stays open. The assignment here only clears a local and has no effect on
                // the dialog.
                if (ex is FormatException || ex is OverflowException || ex is InvalidOperationException || ex is ObjectDisposedException)
                {
                    timeZone = null;
                }
                else
                {
                    throw;
                }
            }
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // Copies the last item picked in the browser into the text box that OK writes back as
            // OPCItem.
            OPCItemTextBox.Text = m_OpcItem;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">bool disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Detaching with a new delegate still removes the handler added in the constructor,
            // because delegate removal matches on target and method.
            if (disposing)
            {
                if (OkButton != null)
                {
                    OkButton.Click -= new EventHandler(OkButton_Click);
                }
                if (RejectButton != null)
                {
                    RejectButton.Click -= new EventHandler(RejectButton_Click);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer component container. Dispose disposes it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Siemens.Automation.UI.Controls.TextBox OPCItemTextBox;
        private Siemens.Automation.UI.Controls.Button ApplyButton;
        private Siemens.Automation.UI.Controls.Label MinLabel;
        private Siemens.Automation.UI.Controls.TextBox MaxTimeTextBox;
        private Siemens.Automation.UI.Controls.Label MaximumTimeLabel;
        private Siemens.Automation.UI.Controls.GroupBox MaxTimeGroupBox;
        /// <summary>
        /// Selected by default both by the designer and by the constructor. Together with
        /// PointintimedefinedinOPCitemRadioButton it forms the two first-transfer choices, and OK
        /// stores both checked states.
        /// </summary>
        private Siemens.Automation.UI.Controls.RadioButton TransferNothingRadioButton;
        private Siemens.Automation.UI.Controls.GroupBox BehaviorofFirstTransferGroupBox;
        private Siemens.Automation.UI.Controls.RadioButton PointintimedefinedinOPCitemRadioButton;
        /// <summary>
        /// Drop-down list of time zone display names filled in StartUpBehavior_Load. Its text is
        /// stored as StartUpTimeZone.
        /// </summary>
        private Siemens.Automation.UI.Controls.ComboBox TimeZoneComboBox;
        private Siemens.Automation.UI.Controls.Label TimeZonefordataofOPCVariablesLabel;
        /// <summary>
        /// Host for the OPC item browser, which the constructor adds and docks to fill it.
        /// </summary>
        private Siemens.Automation.UI.Controls.Panel OPCPanel;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUpBehavior));
            OPCItemTextBox = new Siemens.Automation.UI.Controls.TextBox();
            ApplyButton = new Siemens.Automation.UI.Controls.Button();
            MinLabel = new Siemens.Automation.UI.Controls.Label();
            MaxTimeTextBox = new Siemens.Automation.UI.Controls.TextBox();
            MaximumTimeLabel = new Siemens.Automation.UI.Controls.Label();
            MaxTimeGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            TransferNothingRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            BehaviorofFirstTransferGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            PointintimedefinedinOPCitemRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            TimeZoneComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            TimeZonefordataofOPCVariablesLabel = new Siemens.Automation.UI.Controls.Label();
            OPCPanel = new Siemens.Automation.UI.Controls.Panel();
            ((System.ComponentModel.ISupportInitialize)(OPCItemTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(MaxTimeTextBox)).BeginInit();
            MaxTimeGroupBox.SuspendLayout();
            BehaviorofFirstTransferGroupBox.SuspendLayout();
            SuspendLayout();
            // 
            // OPCItemTextBox
            // 
            OPCItemTextBox.Location = new System.Drawing.Point(376, 61);
            OPCItemTextBox.Name = "OPCItemTextBox";
            OPCItemTextBox.ShouldValidateValue = true;
            OPCItemTextBox.Size = new System.Drawing.Size(218, 18);
            OPCItemTextBox.TabIndex = 2;
            OPCItemTextBox.Text = "";
            // 
            // ApplyButton
            // 
            ApplyButton.IconDisabled = (System.Drawing.Bitmap)resources.GetObject("ApplyButton.IconDisabled");
            ApplyButton.IconDown = (System.Drawing.Bitmap)resources.GetObject("ApplyButton.IconDown");
            ApplyButton.IconNormal = (System.Drawing.Bitmap)resources.GetObject("ApplyButton.IconNormal");
            ApplyButton.IconOver = (System.Drawing.Bitmap)resources.GetObject("ApplyButton.IconOver");
            ApplyButton.Location = new System.Drawing.Point(605, 61);
            ApplyButton.Name = "ApplyButton";
            ApplyButton.Size = new System.Drawing.Size(92, 18);
            ApplyButton.TabIndex = 3;
            ApplyButton.Text = "Apply";
            ApplyButton.UseVisualStyleBackColor = false;
            ApplyButton.Click += new EventHandler(ApplyButton_Click);
            // 
            // MinLabel
            // 
            MinLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.ThreeLines;
            MinLabel.Location = new System.Drawing.Point(602, 10);
            MinLabel.Name = "MinLabel";
            MinLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Welrator;
            MinLabel.Size = new System.Drawing.Size(33, 18);
            MinLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            MinLabel.TabIndex = 2;
            MinLabel.Text = "min";
            // 
            // MaxTimeTextBox
            // 
            MaxTimeTextBox.Location = new System.Drawing.Point(376, 10);
            MaxTimeTextBox.Name = "MaxTimeTextBox";
            MaxTimeTextBox.ShouldValidateValue = true;
            MaxTimeTextBox.Size = new System.Drawing.Size(218, 18);
            MaxTimeTextBox.TabIndex = 1;
            MaxTimeTextBox.Text = "";
            // 
            // MaximumTimeLabel
            // 
            MaximumTimeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.ThreeLines;
            MaximumTimeLabel.Location = new System.Drawing.Point(12, 13);
            MaximumTimeLabel.Name = "MaximumTimeLabel";
            MaximumTimeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Welrator;
            MaximumTimeLabel.Size = new System.Drawing.Size(358, 18);
            MaximumTimeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            MaximumTimeLabel.TabIndex = 0;
            MaximumTimeLabel.Text = "Maximum time for interrupted connection:";
            MaximumTimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // MaxTimeGroupBox
            // 
            MaxTimeGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            MaxTimeGroupBox.Controls.Add(MinLabel);
            MaxTimeGroupBox.Controls.Add(MaxTimeTextBox);
            MaxTimeGroupBox.Controls.Add(MaximumTimeLabel);
            MaxTimeGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.WelratorFlat;
            MaxTimeGroupBox.Location = new System.Drawing.Point(10, 367);
            MaxTimeGroupBox.Name = "MaxTimeGroupBox";
            MaxTimeGroupBox.Size = new System.Drawing.Size(703, 43);
            MaxTimeGroupBox.TabIndex = 13;
            MaxTimeGroupBox.TabStop = false;
            // 
            // TransferNothingRadioButton
            // 
            TransferNothingRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 280, 21);
            TransferNothingRadioButton.Checked = true;
            TransferNothingRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.ThreeLines;
            TransferNothingRadioButton.Location = new System.Drawing.Point(15, 39);
            TransferNothingRadioButton.Name = "TransferNothingRadioButton";
            TransferNothingRadioButton.Size = new System.Drawing.Size(261, 21);
            TransferNothingRadioButton.TabIndex = 0;
            TransferNothingRadioButton.TabStop = true;
            TransferNothingRadioButton.Text = "Transfer current archive values";
            TransferNothingRadioButton.UseVisualStyleBackColor = true;
            // 
            // BehaviorofFirstTransferGroupBox
            // 
            BehaviorofFirstTransferGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            BehaviorofFirstTransferGroupBox.Controls.Add(ApplyButton);
            BehaviorofFirstTransferGroupBox.Controls.Add(OPCItemTextBox);
            BehaviorofFirstTransferGroupBox.Controls.Add(PointintimedefinedinOPCitemRadioButton);
            BehaviorofFirstTransferGroupBox.Controls.Add(TransferNothingRadioButton);
            BehaviorofFirstTransferGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.WelratorFlat;
            BehaviorofFirstTransferGroupBox.Location = new System.Drawing.Point(10, 262);
            BehaviorofFirstTransferGroupBox.Name = "BehaviorofFirstTransferGroupBox";
            BehaviorofFirstTransferGroupBox.Size = new System.Drawing.Size(703, 92);
            BehaviorofFirstTransferGroupBox.TabIndex = 12;
            BehaviorofFirstTransferGroupBox.TabStop = false;
            BehaviorofFirstTransferGroupBox.Text = "Behavior of first transfer";
            // 
            // PointintimedefinedinOPCitemRadioButton
            // 
            PointintimedefinedinOPCitemRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 312, 21);
            PointintimedefinedinOPCitemRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.ThreeLines;
            PointintimedefinedinOPCitemRadioButton.Location = new System.Drawing.Point(15, 61);
            PointintimedefinedinOPCitemRadioButton.Name = "PointintimedefinedinOPCitemRadioButton";
            PointintimedefinedinOPCitemRadioButton.Size = new System.Drawing.Size(293, 21);
            PointintimedefinedinOPCitemRadioButton.TabIndex = 1;
            PointintimedefinedinOPCitemRadioButton.TabStop = true;
            PointintimedefinedinOPCitemRadioButton.Text = "Point in time defined in OPC item";
            PointintimedefinedinOPCitemRadioButton.UseVisualStyleBackColor = true;
            // 
            // TimeZoneComboBox
            // 
            TimeZoneComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.DropDownListWidthIncreased;
            TimeZoneComboBox.DisplayContextMenu = true;
            TimeZoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            TimeZoneComboBox.FormattingEnabled = true;
            TimeZoneComboBox.ImageList = null;
            TimeZoneComboBox.ItemHeight = 12;
            TimeZoneComboBox.Location = new System.Drawing.Point(386, 228);
            TimeZoneComboBox.MaxDropDownItems = 12;
            TimeZoneComboBox.MouseHover = false;
            TimeZoneComboBox.MultiLanguageText = null;
            TimeZoneComboBox.Name = "TimeZoneComboBox";
            TimeZoneComboBox.PromptText = null;
            TimeZoneComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("TimeZoneComboBox.SeparatorsList")));
            TimeZoneComboBox.ShowPromptText = false;
            TimeZoneComboBox.ShowUnitText = false;
            TimeZoneComboBox.Size = new System.Drawing.Size(327, 18);
            TimeZoneComboBox.TabIndex = 11;
            TimeZoneComboBox.UnitText = null;
            // 
            // TimeZonefordataofOPCVariablesLabel
            // 
            TimeZonefordataofOPCVariablesLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.ThreeLines;
            TimeZonefordataofOPCVariablesLabel.Location = new System.Drawing.Point(10, 231);
            TimeZonefordataofOPCVariablesLabel.Name = "TimeZonefordataofOPCVariablesLabel";
            TimeZonefordataofOPCVariablesLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Welrator;
            TimeZonefordataofOPCVariablesLabel.Size = new System.Drawing.Size(370, 19);
            TimeZonefordataofOPCVariablesLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            TimeZonefordataofOPCVariablesLabel.TabIndex = 10;
            TimeZonefordataofOPCVariablesLabel.Text = "Time Zone for data of OPC Variables:";
            TimeZonefordataofOPCVariablesLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // OPCPanel
            // 
            OPCPanel.Location = new System.Drawing.Point(12, 12);
            OPCPanel.Name = "OPCPanel";
            OPCPanel.Size = new System.Drawing.Size(701, 199);
            OPCPanel.TabIndex = 14;
            // 
            // StartUpBehavior
            // 
            AllowDrop = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            ClientSize = new System.Drawing.Size(725, 466);
            Controls.Add(OPCPanel);
            Controls.Add(MaxTimeGroupBox);
            Controls.Add(BehaviorofFirstTransferGroupBox);
            Controls.Add(TimeZoneComboBox);
            Controls.Add(TimeZonefordataofOPCVariablesLabel);
            Name = "StartUpBehavior";
            ShowAcknowledgeArea = true;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Startup behavior";
            Load += StartUpBehavior_Load;
            ((System.ComponentModel.ISupportInitialize)(OPCItemTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(MaxTimeTextBox)).EndInit();
            MaxTimeGroupBox.ResumeLayout(false);
            BehaviorofFirstTransferGroupBox.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

    }
}
