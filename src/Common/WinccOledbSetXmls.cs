/*
 * Copies values out of saved XML configuration fragments into the attribute sets of core objects,
 * one public method each for the provider object, its settings object and a connection object.
 * Each method first rejects null arguments, then deep-copies the given node into a fresh
 * XmlDocument as its root, so every later GetElementsByTagName lookup searches only that fragment.
 * Values are then read by tag name and written into IWinCCOLEDBProviderData,
 * IWinCCOLEDBSettingsData, IColumnName, IDataType and related sets. Any exception raised during
 * this reading is replaced by a new IdbcsException, so a caller gets either true or that
 * exception.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Common
{
    using System;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Utilities;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ConnectionNode.TriggerProvisioning;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.TriggerCompositeControl.Dialogs;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
    using Siemens.Welrator.Hmi.WinCCIDB.Common;
    using System.Xml;
    using System.Xml.XPath;

    /// <summary>
    /// This class read property values of Control and write into ModelData.
    /// </summary>
    public class WinccOledbSetXmls : BaseSetXmls
    {
        #region Methods

        #region SetProviderCoreObject
        /// <summary>
        /// Set values from xml setter Providers
        /// </summary>
        /// <param name="providerCoreObject">The provider core object.</param>
        /// <param name="providerXmlNode">XmlNode from WizardResult (xmldocument) or Control.SaveConfiguration (XmlDocument)</param>
        /// <returns>True if importing was succesfull</returns>
        public override bool SetProviderCoreObject(ICoreObject providerCoreObject, IXPathNavigable providerXmlNode)
        {
            // Null checks sit outside the try block, so these ArgumentNullExceptions reach the
            // caller as they are rather than being turned into IdbcsException.
            if (providerCoreObject == null)
            {
                throw new ArgumentNullException("providerCoreObject");
            }

            if (providerXmlNode == null)
            {
                throw new ArgumentNullException("providerXmlNode");
            }

            try
            {
                // Collects the name attribute of every matching project node; the builder grows
                // past the 500-character starting capacity if needed, and names are joined with no
                // separator.
                StringBuilder projectName = new StringBuilder(string.Empty, 500);
                XmlDocument xmlDocumentProvider = new XmlDocument();
                // ImportNode makes a deep copy owned by the new document, and AppendChild then
                // makes it the document element; without this the fragment could not be searched
                // through xmlDocumentProvider.
                providerXmlNode = xmlDocumentProvider.ImportNode(providerXmlNode as XmlNode, true);
                xmlDocumentProvider.AppendChild(providerXmlNode as XmlNode);

                // When the provider data set is absent, nothing is written and the method still
                // returns true. The computer name keeps every character from index 2 onward, so a
                // Server text of "XYSERVER" gives "SERVER"; a text shorter than two characters
                // makes Substring throw. A missing Server element gives a null list item and a
                // NullReferenceException, both ending as IdbcsException.
                if (providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) != null)
                {
                    (providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ProjectFile = CommonHelper.SingletonInstance.ValidateFilePathName(xmlDocumentProvider, "ConnectionString");

                    // To Find out Computer Name
                    string strElementsByName = Convert.ToString(xmlDocumentProvider.GetElementsByTagName("Server")[0].ChildNodes[0].InnerText, OLEDBConstants.CultureInformation);
                    (providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ComputerName = strElementsByName.Substring(2, strElementsByName.Length - 2);

                    // To Find out Project Name
                    XmlDocument xmlDocProject = new XmlDocument();
                    // The project file is read back from the attribute just written, so the path
                    // used here is the one ValidateFilePathName returned.
                    string projectFile = Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ProjectFile, OLEDBConstants.CultureInformation);
                    // If the file does not exist, ProjectName keeps whatever value it already had.
                    if (System.IO.File.Exists(projectFile))
                    {
                        xmlDocProject.Load(projectFile);
                        // Only the children of the first data element are scanned; if there is no
                        // data element, ProjectName is left unchanged.
                        if (xmlDocProject.GetElementsByTagName("data").Count > 0)
                        {
                            foreach (XmlNode node in xmlDocProject.GetElementsByTagName("data")[0])
                            {
                                // Nodes named project without a name attribute are skipped, so
                                // they add nothing to the result.
                                if (node.Name == "project" && node.Attributes["name"] != null)
                                {
                                    projectName.Append(node.Attributes["name"].Value);
                                }
                            }

                            (providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ProjectName = Convert.ToString(projectName, OLEDBConstants.CultureInformation);
                        }
                    }
                }
            }
            catch
            {
                // The original exception is not passed on; any failure while reading XML, the file
                // or the attribute sets surfaces only as IdbcsException.
                throw new IdbcsException();
            }

            // Reached only when no exception occurred, so true here means every step above either
            // ran or was skipped by its own condition.
            return true;
        }
        #endregion

        #region SetProviderSettingsCoreObject
        /// <summary>
        /// Set values from xml settings Providers
        /// </summary>
        /// <param name="settingsCoreObject">The provider settings core object.</param>
        /// <param name="settingsXmlNode">XmlNode from WizardResult (xmldocument) or Control.SaveControlConfiguration (XmlDocument)</param>
        /// <returns>True if importing was succesfull</returns>
        public override bool SetProviderSettingsCoreObject(ICoreObject settingsCoreObject, IXPathNavigable settingsXmlNode)
        {
            // As in the provider method, these argument checks run before the try block and are
            // not wrapped.
            if (settingsCoreObject == null)
            {
                throw new ArgumentNullException("settingsCoreObject");
            }

            if (settingsXmlNode == null)
            {
                throw new ArgumentNullException("settingsXmlNode");
            }

            try
            {
                // The same import-and-append step as in SetProviderCoreObject, making the settings
                // fragment the root of xmlDocumentSettings.
                XmlDocument xmlDocumentSettings = new XmlDocument();
                settingsXmlNode = xmlDocumentSettings.ImportNode(settingsXmlNode as XmlNode, true);
                xmlDocumentSettings.AppendChild(settingsXmlNode as XmlNode);
                // The data type list is fetched once and used below as a lookup table indexed by
                // the integers found in SQLConnection.
                string[] dataTypeList = ServerConnectionManager.SingletonInstance.DataTypeList();
                IWinCCOLEDBSettingsData settingsData = settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData;

                // Without the settings attribute set, nothing is written but true is still
                // returned.
                if (settingsData != null)
                {
                    // Only an exact text match with OLEDBConstants.One, formatted with the same
                    // culture, selects the process value archive; any other text, including an
                    // empty one, selects the alarm message archive.
                    if (xmlDocumentSettings.GetElementsByTagName("ArchiveType")[0].ChildNodes[0].InnerText == OLEDBConstants.One.ToString(OLEDBConstants.CultureInformation))
                    {
                        settingsData.GroupSettingsArchive = "Process Value Archive";
                    }
                    else
                    {
                        settingsData.GroupSettingsArchive = "Alarm Message Archive";
                    }

                    // ArchiveType and TargetTimeZone are read without a count check, so a fragment
                    // lacking either one fails here and ends as IdbcsException.
                    settingsData.GroupSettingsTimeZone = xmlDocumentSettings.GetElementsByTagName("TargetTimeZone")[0].ChildNodes[0].InnerText;

                    // If UpdatebyEvent is missing, OLEDBOptionsEnum keeps its previous value.
                    if (xmlDocumentSettings.GetElementsByTagName("UpdatebyEvent").Count > 0)
                    {
                        // The comparison is case-sensitive, so only "True" counts as event-driven;
                        // "true" falls to the cyclic branch.
                        if (xmlDocumentSettings.GetElementsByTagName("UpdatebyEvent")[0].InnerText == "True")
                        {
                            // When the update is event-driven but ActualActive is missing,
                            // OLEDBOptionsEnum is not changed at all.
                            if (xmlDocumentSettings.GetElementsByTagName("ActualActive").Count > 0)
                            {
                                if (xmlDocumentSettings.GetElementsByTagName("ActualActive")[0].InnerText == "LastRequest")
                                {
                                    settingsData.OLEDBOptionsEnum = OLEDBGroupOptions.TriggeredandContinuously;
                                }
                                else
                                {
                                    settingsData.OLEDBOptionsEnum = OLEDBGroupOptions.TriggeredTimeSpan;
                                }
                            }
                        }
                        else
                        {
                            settingsData.OLEDBOptionsEnum = OLEDBGroupOptions.CyclicandContinuously;
                        }
                    }

                    // This write and the TimeUnit write below reach their attribute sets by
                    // separate lookups; if either set is absent, the cast yields null and the
                    // assignment throws, ending as IdbcsException.
                    if (xmlDocumentSettings.GetElementsByTagName("UpdateTime").Count > 0)
                    {
                        (settingsCoreObject.GetAttributeSet(typeof(IUpdateTime), false) as IUpdateTime).UpdateTime = xmlDocumentSettings.GetElementsByTagName("UpdateTime")[0].ChildNodes[0].InnerText;
                    }

                    (settingsCoreObject.GetAttributeSet(typeof(ITimeUnit), false) as ITimeUnit).TimeUnit = "ms";

                    // A new list is always built and assigned, so with no ValueName elements
                    // SelectedVariable becomes empty rather than keeping older entries.
                    CoreArrayString selectedVariable = new CoreArrayString();
                    if (xmlDocumentSettings.GetElementsByTagName("ValueName").Count > 0)
                    {
                        // Entries keep the document order of the ValueName elements, and
                        // duplicates are kept.
                        foreach (XmlNode node in xmlDocumentSettings.GetElementsByTagName("ValueName"))
                        {
                            selectedVariable.Add(node.InnerText);
                        }
                    }

                    settingsData.SelectedVariable = selectedVariable;

                    // The indexer returns null when fewer than two From elements exist, so the
                    // null check on index 1 keeps the language step from throwing; the second From
                    // element carries the language, while the first is used for the From variable
                    // further down.
                    if (xmlDocumentSettings.GetElementsByTagName("From").Count > 0 && xmlDocumentSettings.GetElementsByTagName("From")[1] != null && xmlDocumentSettings.GetElementsByTagName("From").Count > 0 && xmlDocumentSettings.GetElementsByTagName("From")[1].ChildNodes.Count > 0 && xmlDocumentSettings.GetElementsByTagName("From")[1].ChildNodes[0].InnerText != null)
                    {
                        // xmlDocumentSettings.GetElementsByTagName("From")[1].ChildNodes[0].InnerText is string AlgViewXXX the Xxxx represent defined language type.
                        string strLanguageType = xmlDocumentSettings.GetElementsByTagName("From")[1].ChildNodes[0].InnerText;
                        IWinCCOLEDBSettingsData archiveLanguage = settingsData;
                        // Each language has two accepted spellings that map to the same resource
                        // string.
                        switch (strLanguageType)
                        {
                            case "AlgViewDeu":
                            case "AlgViewExDeu_ID":
                                archiveLanguage.ArchiveLanguage = Resources.COM_GermanResX;    // "German";
                                break;

                            case "AlgViewEnu":
                            case "AlgViewExEnu_ID":
                                archiveLanguage.ArchiveLanguage = Resources.COM_EnglishResX;   // "English";
                                break;

                            case "AlgViewEsp":
                            case "AlgViewExEsp_ID":
                                archiveLanguage.ArchiveLanguage = Resources.COM_SpanishResX;   // "Spanish";
                                break;

                            case "AlgViewFra":
                            case "AlgViewExFra_ID":
                                archiveLanguage.ArchiveLanguage = Resources.COM_FrenchResX;    // "French";
                                break;

                            case "AlgViewIta":
                            case "AlgViewExIta_ID":
                                archiveLanguage.ArchiveLanguage = Resources.WinCCOLEDB_ArchiveLanguageComboBox_ItalianResX;  // "Italian";
                                break;

                            case "AlgViewChn":
                            case "AlgViewExChn_ID":
                                archiveLanguage.ArchiveLanguage = Resources.WinCCOLEDB_ArchiveLanguageComboBox_ChineseResX;   // "Chinese";
                                break;

                            case "AlgViewJpn":
                            case "AlgViewExJpn_ID":
                                archiveLanguage.ArchiveLanguage = Resources.WinCCOLEDB_ArchiveLanguageComboBox_JapaneseResX;  // "Japanese";
                                break;

                            // Any unlisted text clears the archive language instead of keeping the
                            // previous one.
                            default:
                                archiveLanguage.ArchiveLanguage = string.Empty;
                                break;
                        }
                    }

                    // The Where text is split first on OR into groups and then each group on AND.
                    // Tracing "(A=1 AND B=5) OR (B=7)": the first group yields "1 " and "5",
                    // stored as "1 -5" with the space kept; the second group yields "7". Groups
                    // with three or more AND parts are skipped, and a part without "=" throws.
                    if (xmlDocumentSettings.GetElementsByTagName("Where").Count > 0 && xmlDocumentSettings.GetElementsByTagName("Where")[0] != null)
                    {
                        CoreArrayString whereToEvents = new CoreArrayString();
                        string str = xmlDocumentSettings.GetElementsByTagName("Where")[0].InnerText;
                        // Splitting is ordinal and case-sensitive, and empty pieces are dropped,
                        // so consecutive separators do not produce empty groups.
                        string[] whereToParentheses = str.Split(new string[] { "OR" }, StringSplitOptions.RemoveEmptyEntries);

                        for (int whereToParentheseCount = 0; whereToParentheseCount < whereToParentheses.Length; whereToParentheseCount++)
                        {
                            string[] whereToAndOperator = whereToParentheses[whereToParentheseCount].Split(new string[] { "AND" }, StringSplitOptions.RemoveEmptyEntries);

                            if (whereToAndOperator.Length == 2)
                            {
                                string priority = whereToAndOperator[0];
                                string events = whereToAndOperator[1];

                                string[] tmpPriority = priority.Split('=');
                                // Only the text after the first "=" is kept, with every closing
                                // parenthesis removed.
                                tmpPriority[1] = tmpPriority[1].Replace(")", string.Empty);

                                string[] tmpEvent = events.Split('=');
                                tmpEvent[1] = tmpEvent[1].Replace(")", string.Empty);
                                whereToEvents.Add(tmpPriority[1] + "-" + tmpEvent[1]);
                            }

                            // A group with no AND is treated as a single condition, and only its
                            // value after "=" is stored.
                            if (whereToAndOperator.Length == 1)
                            {
                                string[] tmpEvent = whereToParentheses[whereToParentheseCount].Split('=');
                                tmpEvent[1] = tmpEvent[1].Replace(")", string.Empty);
                                whereToEvents.Add(tmpEvent[1]);
                            }
                        }

                        // Events is replaced only when a Where element exists; otherwise the
                        // earlier list stays.
                        settingsData.Events = whereToEvents;
                    }

                    // The second TimeZoneName element is used; the same text is written again to
                    // StartUpTimeZone further down.
                    if (xmlDocumentSettings.GetElementsByTagName("TimeZoneName").Count > 1 && xmlDocumentSettings.GetElementsByTagName("TimeZoneName")[1].ChildNodes.Count > 0)
                    {
                        if (xmlDocumentSettings.GetElementsByTagName("TimeZoneName")[1].ChildNodes[0].InnerText != null)
                        {
                            settingsData.TimeSpanTimeZone = xmlDocumentSettings.GetElementsByTagName("TimeZoneName")[1].ChildNodes[0].InnerText;
                        }
                    }

                    // Only the first child of the first From element is read here, while the
                    // language step above uses the second From element.
                    if (xmlDocumentSettings.GetElementsByTagName("From").Count > 0 && xmlDocumentSettings.GetElementsByTagName("From")[0].ChildNodes.Count > 0)
                    {
                        // Finding DataType
                        string odbcSQLConnectionFrom = string.Empty;
                        string fromVariables = xmlDocumentSettings.GetElementsByTagName("From")[0].ChildNodes[0].InnerText;
                        if (xmlDocumentSettings.GetElementsByTagName("SQLConnection").Count > 0 && xmlDocumentSettings.GetElementsByTagName("SQLConnection")[0] != null)
                        {
                            // The type index is the text of the second child of the first
                            // SQLConnection element; a SQLConnection with fewer than two children
                            // throws here.
                            odbcSQLConnectionFrom = xmlDocumentSettings.GetElementsByTagName("SQLConnection")[0].ChildNodes[1].InnerText;
                        }

                        // From variable
                        if (fromVariables == "{}")
                        {
                            fromVariables = string.Empty;
                        }
                        else
                        {
                            // Strips the first and last characters, so "{Tag1}" becomes "Tag1"; a
                            // one-character text makes Substring throw.
                            fromVariables = fromVariables.Substring(1, fromVariables.Length - 2);
                        }

                        settingsData.From = fromVariables;
                        if (odbcSQLConnectionFrom != string.Empty)
                        {
                            // The text is parsed as an integer and used as an index, so "2"
                            // selects dataTypeList[2]; a non-number or an index outside the list
                            // throws.
                            settingsData.FromDataType = dataTypeList[Convert.ToInt32(odbcSQLConnectionFrom, OLEDBConstants.CultureInformation)];
                        }
                    }

                    // To is handled like From, with the same brace stripping and the same
                    // SQLConnection index lookup.
                    if (xmlDocumentSettings.GetElementsByTagName("To").Count > 0 && xmlDocumentSettings.GetElementsByTagName("To")[0].ChildNodes.Count > 0)
                    {
                        // Finding DataType
                        string odbcSQLConnectionTo = string.Empty;
                        string toVariables = xmlDocumentSettings.GetElementsByTagName("To")[0].ChildNodes[0].InnerText;

                        if (xmlDocumentSettings.GetElementsByTagName("SQLConnection").Count > 0 && xmlDocumentSettings.GetElementsByTagName("SQLConnection")[0] != null)
                        {
                            odbcSQLConnectionTo = xmlDocumentSettings.GetElementsByTagName("SQLConnection")[0].ChildNodes[1].InnerText;
                        }

                        // To Variable
                        if (toVariables == "{}")
                        {
                            toVariables = string.Empty;
                        }
                        else
                        {
                            toVariables = toVariables.Substring(1, toVariables.Length - 2);
                        }

                        settingsData.To = toVariables;
                        if (odbcSQLConnectionTo != string.Empty)
                        {
                            settingsData.ToDataType = dataTypeList[Convert.ToInt32(odbcSQLConnectionTo, OLEDBConstants.CultureInformation)];
                        }
                    }

                    // Unlike From and To, the whole InnerText of the Difference element is used,
                    // with no brace stripping.
                    if (xmlDocumentSettings.GetElementsByTagName("Difference").Count > 0 && xmlDocumentSettings.GetElementsByTagName("Difference")[0].ChildNodes.Count > 0)
                    {
                        // Finding DataType
                        string odbcSqlConnectionDiff = string.Empty;
                        string differenceVariable = xmlDocumentSettings.GetElementsByTagName("Difference")[0].InnerText;
                        if (xmlDocumentSettings.GetElementsByTagName("SQLConnection").Count > 0 && xmlDocumentSettings.GetElementsByTagName("SQLConnection")[0] != null)
                        {
                            odbcSqlConnectionDiff = xmlDocumentSettings.GetElementsByTagName("SQLConnection")[0].ChildNodes[1].InnerText;
                        }

                        // Difference Variable
                        if (differenceVariable == string.Empty)
                        {
                            // An empty Difference text clears PlusMinusRadioButon; any other text
                            // sets it.
                            settingsData.PlusMinusRadioButon = false;
                        }
                        else
                        {
                            settingsData.PlusMinusRadioButon = true;
                        }

                        // This runs after the To block and writes the same To and ToDataType
                        // properties, so when both elements exist the Difference values replace
                        // the To values.
                        settingsData.To = differenceVariable;
                        if (odbcSqlConnectionDiff != string.Empty)
                        {
                            settingsData.ToDataType = dataTypeList[Convert.ToInt32(odbcSqlConnectionDiff, OLEDBConstants.CultureInformation)];
                        }
                    }

                    // Same source as TimeSpanTimeZone above, so both properties end up holding the
                    // second TimeZoneName text.
                    if (xmlDocumentSettings.GetElementsByTagName("TimeZoneName").Count > 1 && xmlDocumentSettings.GetElementsByTagName("TimeZoneName")[1].ChildNodes.Count > 0)
                    {
                        if (xmlDocumentSettings.GetElementsByTagName("TimeZoneName")[1].ChildNodes[0].InnerText != null)
                        {
                            settingsData.StartUpTimeZone = xmlDocumentSettings.GetElementsByTagName("TimeZoneName")[1].ChildNodes[0].InnerText;
                        }
                    }

                    // OPCItem follows the same steps as From: "{}" becomes empty, otherwise braces
                    // are stripped, and the type comes from the SQLConnection index.
                    if (xmlDocumentSettings.GetElementsByTagName("OPCItem").Count > 0 && xmlDocumentSettings.GetElementsByTagName("OPCItem")[0].ChildNodes.Count > 0)
                    {
                        // Finding DataType
                        string odbcSQLConnectionOPC = string.Empty;
                        string oPCItemVar = xmlDocumentSettings.GetElementsByTagName("OPCItem")[0].ChildNodes[0].InnerText;
                        if (xmlDocumentSettings.GetElementsByTagName("SQLConnection").Count > 0 && xmlDocumentSettings.GetElementsByTagName("SQLConnection")[0] != null)
                        {
                            odbcSQLConnectionOPC = xmlDocumentSettings.GetElementsByTagName("SQLConnection")[0].ChildNodes[1].InnerText;
                        }

                        // OPCItem Variable
                        if (oPCItemVar == "{}")
                        {
                            oPCItemVar = string.Empty;
                        }
                        else
                        {
                            oPCItemVar = oPCItemVar.Substring(1, oPCItemVar.Length - 2);
                        }

                        settingsData.OPCItem = oPCItemVar;
                        if (odbcSQLConnectionOPC != string.Empty)
                        {
                            settingsData.OPCItemDataType = dataTypeList[Convert.ToInt32(odbcSQLConnectionOPC, OLEDBConstants.CultureInformation)];
                        }
                    }

                    if (xmlDocumentSettings.GetElementsByTagName("Option").Count > 0 && xmlDocumentSettings.GetElementsByTagName("Option")[0].ChildNodes.Count > 0)
                    {
                        string enableOption = xmlDocumentSettings.GetElementsByTagName("Option")[0].ChildNodes[0].InnerText;
                        // Only "3" and "0" have an effect; any other value sets neither flag, and
                        // neither flag is ever reset to false here.
                        if (enableOption == "3")
                        {
                            settingsData.PointintimedefinedinOPCitem = true;
                        }
                        else if (enableOption == "0")
                        {
                            settingsData.TransferNothing = true;
                        }
                    }

                    if (xmlDocumentSettings.GetElementsByTagName("MaxTime").Count > 0 && xmlDocumentSettings.GetElementsByTagName("MaxTime")[0].ChildNodes.Count > 0)
                    {
                        // MaxTime must parse as a 16-bit integer, so text outside -32768 to 32767
                        // or non-numeric text throws.
                        settingsData.MaxTime = Convert.ToInt16(xmlDocumentSettings.GetElementsByTagName("MaxTime")[0].ChildNodes[0].InnerText, OLEDBConstants.CultureInformation);
                    }

                    // Only the first TriggerProvider element is handed on, together with the
                    // settings core object.
                    if (xmlDocumentSettings.GetElementsByTagName("TriggerProvider").Count > 0)
                    {
                        // Read ConnectionSettings/Group/TriggerProvider node
                        TriggerProvider.ReadTriggerProviderNode(settingsCoreObject, xmlDocumentSettings.GetElementsByTagName("TriggerProvider")[0]);
                    }
                }

                // Reached only after every present element was processed; true is returned inside
                // the try, so any failure above yields IdbcsException instead.
                return true;
            }
            catch
            {
                // As in the other methods, the original exception is not passed on to the caller.
                throw new IdbcsException();
            }
        }
        #endregion

        #region SetProviderConnectionCoreObject
        /// <summary>
        /// Set values from xml connection Providers
        /// </summary>
        /// <param name="providerConnectionCoreObject">The provider connection core object.</param>
        /// <param name="providerConnectionXmlNode">XmlNode from WizardResult (xmldocument) or Control.SaveConfiguration (XmlDocument)</param>
        /// <returns>True if importing was succesfull</returns>
        public override bool SetProviderConnectionCoreObject(ICoreObject providerConnectionCoreObject, IXPathNavigable providerConnectionXmlNode)
        {
            // Argument checks again precede the try block and are not wrapped.
            if (providerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("providerConnectionCoreObject");
            }

            if (providerConnectionXmlNode == null)
            {
                throw new ArgumentNullException("providerConnectionXmlNode");
            }

            try
            {
                // The manager is taken once and used below for the data type lookup.
                ServerConnectionManager serverConnManager = ServerConnectionManager.SingletonInstance;
                XmlDocument xmlDocumentProviderConnection = new XmlDocument();
                // Same import-and-append step, making the connection fragment the root of its own
                // document.
                providerConnectionXmlNode = xmlDocumentProviderConnection.ImportNode(providerConnectionXmlNode as XmlNode, true);
                xmlDocumentProviderConnection.AppendChild(providerConnectionXmlNode as XmlNode);

                // Set column name
                if (providerConnectionCoreObject.GetAttributeSet(typeof(IColumnName)) != null && xmlDocumentProviderConnection.GetElementsByTagName("DataColumn").Count > 0)
                {
                    (providerConnectionCoreObject.GetAttributeSet(typeof(IColumnName)) as IColumnName).ColumnName = xmlDocumentProviderConnection.GetElementsByTagName("DataColumn")[0].InnerText;
                }

                // Set data type
                if (providerConnectionCoreObject.GetAttributeSet(typeof(IDataType)) != null && xmlDocumentProviderConnection.GetElementsByTagName("DataType").Count > 0)
                {
                    (providerConnectionCoreObject.GetAttributeSet(typeof(IDataType)) as IDataType).DataType = xmlDocumentProviderConnection.GetElementsByTagName("DataType")[0].InnerText;
                }
                
                // Set data type
                if (providerConnectionCoreObject.GetAttributeSet(typeof(IDataType)) != null && xmlDocumentProviderConnection.GetElementsByTagName("DataType").Count > 0)
                {
                    (providerConnectionCoreObject.GetAttributeSet(typeof(IDataType)) as IDataType).DataType = serverConnManager.DataTypeList()[Convert.ToInt32(xmlDocumentProviderConnection.GetElementsByTagName("DataType")[0].InnerText, OLEDBConstants.CultureInformation)];
                }

                // The DataType text is first stored as is and then replaced by the dataTypeList
                // entry at the index it parses to, so "3" ends as dataTypeList[3]; if parsing
                // fails, the raw text written first stays in place and the method ends in
                // IdbcsException.
                return true;
            }
            catch
            {
                // Any failure, including a DataType text that is not an integer, surfaces only as
                // IdbcsException.
                throw new IdbcsException();
            }
        }
        #endregion
        #endregion
    }
}
