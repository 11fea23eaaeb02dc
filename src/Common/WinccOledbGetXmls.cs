/*
 * Builds three XML fragments from the attribute sets of a core object: a provider description, a
 * settings block for a group, and a column description for a provider connection. Each public
 * override starts a fresh XmlDocument, builds a fixed tree of elements under one root, and returns
 * that root. The same root is also stored in a private field, which the next call overwrites.
 * Data-type labels in the settings and connection fragments go through the shared
 * DataTypeTransformation lookup. Each override rejects a null argument first; any failure after
 * that comes out as IdbcsException.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Xml.XPath;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.FrameApplication;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Common
{
    /// <summary>
    /// Derived Class of BaseGetXmls
    /// </summary>
    public class WinccOledbGetXmls : BaseGetXmls
    {
        /// <summary>
        /// GetProviderXmlNode()
        /// <para>
        /// Writes the node which will be loaded into Scada Server
        /// </para>
        /// </summary>
        /// <param name="providerCoreObject">Object of provider</param>
        /// <returns>Node that will be written into summaryServer</returns>
        public override IXPathNavigable GetProviderXmlNode(ICoreObject providerCoreObject)
        {
            #region Parameter check
            // This check sits outside the try block, so a null argument reaches the caller as
            // ArgumentNullException and is not wrapped in IdbcsException.
            if (providerCoreObject == null)
            {
                throw new ArgumentNullException("providerCoreObject");
            }
            #endregion

            // Any exception inside this block becomes a new IdbcsException that carries none of
            // the original detail. That includes a core object with no IWinCCOLEDBProviderData
            // set, where the `as` cast yields null and the property read throws.
            try
            {
                //create a new XmlDocument, who will be the container of our demo node.
                XmlDocument xmlDoc = new XmlDocument();

                //create the xml element node "Provider".
                m_ProviderNode = xmlDoc.CreateNode(XmlNodeType.Element, "Provider", null);

                //add the "Provider" Element as the root node.
                xmlDoc.AppendChild(m_ProviderNode);

                //Attributes of the Provider Element 
                XmlAttribute AttrProgID = xmlDoc.CreateAttribute("ProgID");
                // ProgID and Name take fixed literals. NoAlarms is set to an empty value, so it is
                // still written, as NoAlarms="".
                AttrProgID.Value = "SITBPWCC.IDBProvider";

                XmlAttribute AttrName = xmlDoc.CreateAttribute("Name");
                AttrName.Value = "ConfigDBPWCC";

                XmlAttribute AttrNoAlarms = xmlDoc.CreateAttribute("NoAlarms");
                AttrNoAlarms.Value = "";

                //add attributes to provider element
                m_ProviderNode.Attributes.SetNamedItem(AttrProgID);
                m_ProviderNode.Attributes.SetNamedItem(AttrName);
                m_ProviderNode.Attributes.SetNamedItem(AttrNoAlarms);

                //create element within Provider element - <ConfigProvider..
                XmlNode configProviderNode = xmlDoc.CreateNode(XmlNodeType.Element, "ConfigProviderWinCC", null);
                // ConfigProviderWinCC gets three children in this order: ConnectionString, Server,
                // ArchiveName.
                m_ProviderNode.AppendChild(configProviderNode);

                XmlNode NodeConnectionString = xmlDoc.CreateNode(XmlNodeType.Element, "ConnectionString", null);
                configProviderNode.AppendChild(NodeConnectionString);

                // The connection string is the provider's ProjectFile, turned into text with
                // OLEDBConstants.CultureInformation like every other value in this class.
                XmlText TextNodeConnectionString = xmlDoc.CreateTextNode(Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ProjectFile, OLEDBConstants.CultureInformation));
                NodeConnectionString.AppendChild(TextNodeConnectionString);

                XmlNode NodeServer = xmlDoc.CreateNode(XmlNodeType.Element, "Server", null);
                configProviderNode.AppendChild(NodeServer);

                // SPOSA holds UseTransperentAccess as lowercase "true" or "false". The same flag
                // then picks the form of the Server text below.
                XmlAttribute AttrSPOSA = xmlDoc.CreateAttribute("SPOSA");
                if ((providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).UseTransperentAccess)
                {
                    AttrSPOSA.Value = "true";
                }
                else
                {
                    AttrSPOSA.Value = "false";
                }
                NodeServer.Attributes.SetNamedItem(AttrSPOSA);

                string StringComputer = null;
                XmlText TextServerComputeName = null;
                // With transparent access the computer name is written as it is. Without it, two
                // backslashes go in front. For example, a ComputerName of SRV01 becomes \\SRV01.
                if ((providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).UseTransperentAccess)
                {
                    StringComputer = Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ComputerName, OLEDBConstants.CultureInformation);
                    TextServerComputeName = xmlDoc.CreateTextNode(StringComputer);
                }
                else
                {
                    StringComputer = "\\\\" + Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ComputerName, OLEDBConstants.CultureInformation);
                    TextServerComputeName = xmlDoc.CreateTextNode(StringComputer);
                }

                NodeServer.AppendChild(TextServerComputeName);

                XmlNode NodeArchiveName = xmlDoc.CreateNode(XmlNodeType.Element, "ArchiveName", null);
                configProviderNode.AppendChild(NodeArchiveName);

                // ArchiveName is "CC_" plus at most the first 8 characters of ProjectName. For
                // example, "PlantLine42" is cut to "PlantLin", which gives "CC_PlantLin". A name
                // of 8 characters or fewer is kept whole.
                string StringArchiveName = Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData).ProjectName, OLEDBConstants.CultureInformation);

                // An empty project name skips the cut and yields just "CC_".
                if (StringArchiveName != System.String.Empty)
                {
                    if (StringArchiveName.Length > 8)
                    {
                        StringArchiveName = StringArchiveName.Substring(0, 8);
                    }
                }
                XmlText TextArchiveName = xmlDoc.CreateTextNode("CC_" + StringArchiveName);
                NodeArchiveName.AppendChild(TextArchiveName);


                // The returned node is the root element of the new document, and its OwnerDocument
                // is that document.
                return m_ProviderNode;
            }
            catch
            {
                throw new IdbcsException();
            }
        }

        /// <summary>
        /// Holds the root from the latest GetProviderXmlNode call. Each call replaces it with a
        /// node from a new document.
        /// </summary>
        private XmlNode m_ProviderNode;

        /// <summary>
        /// GetProviderSettingsXmlNode()
        /// <para>
        /// Writes the settings node into Scada server
        /// </para>
        /// </summary>
        /// <param name="settingsCoreObject">Object of provider data</param>
        /// <returns>Node that will be written into summaryServer</returns>
        public override IXPathNavigable GetProviderSettingsXmlNode(ICoreObject settingsCoreObject)
        {
            #region Parameter check
            // This check sits outside the try block, so a null argument reaches the caller as
            // ArgumentNullException and is not wrapped.
            if (settingsCoreObject == null)
            {
                throw new ArgumentNullException("settingsCoreObject");
            }
            #endregion

            // Any failure below is rethrown as a new IdbcsException. Examples are a missing
            // IWinCCOLEDBSettingsData set, a non-numeric update time, or a null entry in
            // SelectedVariable.
            try
            {
                //create a new XmlDocument, who will be the container of our demo node.
                XmlDocument xmlDoc = new XmlDocument();

                // 1000 is the fallback when the object has no IUpdateTime set or its UpdateTime
                // string is null or empty.
                int updateTime = 1000;
                m_GroupWinCCSettingNode = xmlDoc.CreateNode(XmlNodeType.Element, "GroupWinCCSetting", null);
                xmlDoc.AppendChild(m_GroupWinCCSettingNode);

                XmlNode UpdateTime = xmlDoc.CreateNode(XmlNodeType.Element, "UpdateTime", null);
                m_GroupWinCCSettingNode.AppendChild(UpdateTime);
                IUpdateTime updatingTime = settingsCoreObject.GetAttributeSet(typeof(IUpdateTime), false) as IUpdateTime;
                if (updatingTime != null && !String.IsNullOrEmpty(updatingTime.UpdateTime))
                {
                    // The string is parsed with Convert.ToInt32 and written back as an integer, so
                    // "250" becomes 250 and then the text "250". Text that is not an integer
                    // throws here and ends in IdbcsException.
                    updateTime = Convert.ToInt32(updatingTime.UpdateTime, OLEDBConstants.CultureInformation);
                }

                XmlText updateText = xmlDoc.CreateTextNode(Convert.ToString(updateTime, OLEDBConstants.CultureInformation));
                UpdateTime.AppendChild(updateText);

                XmlNode ArchiveTypeNode = xmlDoc.CreateNode(XmlNodeType.Element, "ArchiveType", null);
                m_GroupWinCCSettingNode.AppendChild(ArchiveTypeNode);


                XmlText ArchiveTypeText = null;
                // Only the exact, case-sensitive label "Process Value Archive" gives the text of
                // OLEDBConstants.One. Every other value, empty included, gives OLEDBConstants.Two.
                if (Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).GroupSettingsArchive, OLEDBConstants.CultureInformation) == "Process Value Archive")
                {
                    ArchiveTypeText = xmlDoc.CreateTextNode(OLEDBConstants.One.ToString(OLEDBConstants.CultureInformation));  //Process Value Archive
                }
                else
                {
                    ArchiveTypeText = xmlDoc.CreateTextNode(OLEDBConstants.Two);
                }

                ArchiveTypeNode.AppendChild(ArchiveTypeText);


                // TargetTimeZone holds TimeZoneName and then TimeZoneInfo.
                XmlNode TargetTimeZone = xmlDoc.CreateNode(XmlNodeType.Element, "TargetTimeZone", null);
                m_GroupWinCCSettingNode.AppendChild(TargetTimeZone);

                XmlNode TimeZoneName = xmlDoc.CreateNode(XmlNodeType.Element, "TimeZoneName", null);
                TargetTimeZone.AppendChild(TimeZoneName);

                XmlText TimeZoneNameText = xmlDoc.CreateTextNode(Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).GroupSettingsTimeZone, OLEDBConstants.CultureInformation));
                TimeZoneName.AppendChild(TimeZoneNameText);

                XmlNode TimeZoneInfo = xmlDoc.CreateNode(XmlNodeType.Element, "TimeZoneInfo", null);
                // TimeZoneInfo comes from the text node just written for TimeZoneName, so the two
                // are always built from the same time zone name.
                TimeZoneInfo.InnerText = OLEDBConstants.HexadecimalForTimeZoneInfo(TimeZoneNameText.Value);
                TargetTimeZone.AppendChild(TimeZoneInfo);

                XmlNode TriggerProvider = xmlDoc.CreateNode(XmlNodeType.Element, "TriggerProvider", null);
                m_GroupWinCCSettingNode.AppendChild(TriggerProvider);

                // A bare empty Provider element is the fallback. It is used when
                // TriggerProvider.WriteProviderNode returns null.
                XmlNode DataSetOLEDBProvider = xmlDoc.CreateNode(XmlNodeType.Element, "Provider", null);
                if (Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.TriggerProvider.WriteProviderNode(settingsCoreObject) != null)
                {
                    // ImportNode with deep set to true copies the returned subtree into xmlDoc.
                    // AppendChild rejects a node owned by another document.
                    DataSetOLEDBProvider = xmlDoc.ImportNode(Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.TriggerProvider.WriteProviderNode(settingsCoreObject) as XmlNode, true);
                }

                TriggerProvider.AppendChild(DataSetOLEDBProvider);

                // The Group element under TriggerProvider holds TriggerGroup and then SQLGroup,
                // and its Name attribute gets a fixed literal.
                XmlNode GroupDataSetOLEDBProvider = xmlDoc.CreateNode(XmlNodeType.Element, "Group", null);
                TriggerProvider.AppendChild(GroupDataSetOLEDBProvider);

                XmlAttribute Name = xmlDoc.CreateAttribute("Name");
                Name.Value = "!!123TriggerProvider123!!";
                GroupDataSetOLEDBProvider.Attributes.SetNamedItem(Name);

                // An empty TriggerGroup element stays in place unless
                // TriggerProvider.WriteTriggerGroupNode returns a node, which is then imported the
                // same way.
                XmlNode TriggerGroup = xmlDoc.CreateNode(XmlNodeType.Element, "TriggerGroup", null);

                if (Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.TriggerProvider.WriteTriggerGroupNode(settingsCoreObject) != null)
                {
                    TriggerGroup = xmlDoc.ImportNode(Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.TriggerProvider.WriteTriggerGroupNode(settingsCoreObject) as XmlNode, true);
                }

                GroupDataSetOLEDBProvider.AppendChild(TriggerGroup);

                XmlNode SQLGroup = xmlDoc.CreateNode(XmlNodeType.Element, "SQLGroup", null);
                GroupDataSetOLEDBProvider.AppendChild(SQLGroup);

                // An empty WinCCProcessString element is kept if the chosen builder returns null,
                // so SQLGroup always has this child first.
                XmlNode WinCCProcessStringNode = xmlDoc.CreateNode(XmlNodeType.Element, "WinCCProcessString", null);

                // Only the exact OLEDBOptionsEnum text "TriggeredTimeSpan" uses the TimeSpan
                // builder. Every other value falls to StartUpBehavior.
                if (Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).OLEDBOptionsEnum, OLEDBConstants.CultureInformation) == "TriggeredTimeSpan")
                {
                    if (Views.TimeSpan.CreateXML(settingsCoreObject) != null)
                    {
                        WinCCProcessStringNode = xmlDoc.ImportNode(Views.TimeSpan.CreateXML(settingsCoreObject) as XmlNode, true);
                    }
                }
                else
                {
                    if (Views.StartUpBehavior.CreateXML(settingsCoreObject) != null)
                    {
                        WinCCProcessStringNode = xmlDoc.ImportNode(Views.StartUpBehavior.CreateXML(settingsCoreObject) as XmlNode, true);
                    }
                }

                SQLGroup.AppendChild(WinCCProcessStringNode);

                //Only OPC Item, bsp. anlg_1 <> 0
                if (!String.IsNullOrEmpty((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).OPCItem))
                {

                    // SQLConnection children are added in a fixed order: OPCItem, then From, then
                    // To. Each block depends only on its own string being non-empty, so SQLGroup
                    // can hold from zero to three of them.
                    XmlNode SQLConnectionOPCItem = xmlDoc.CreateNode(XmlNodeType.Element, "SQLConnection", null);
                    SQLGroup.AppendChild(SQLConnectionOPCItem);

                    XmlNode DBFieldNameOPC = xmlDoc.CreateNode(XmlNodeType.Element, "DBFieldName", null);
                    SQLConnectionOPCItem.AppendChild(DBFieldNameOPC);

                    // DBFieldName is always written with empty text. Each SQLConnection therefore
                    // has DBFieldName, DataType and OPC-ItemID in that order.
                    XmlText DBFieldNameOPCText = xmlDoc.CreateTextNode(String.Empty);
                    DBFieldNameOPC.AppendChild(DBFieldNameOPCText);

                    XmlNode DataTypeOPCNode = xmlDoc.CreateNode(XmlNodeType.Element, "DataType", null);
                    SQLConnectionOPCItem.AppendChild(DataTypeOPCNode);

                    XmlText DataTypeOPCNodeText = xmlDoc.CreateTextNode(String.Empty);
                    string dataType = Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).OPCItemDataType, OLEDBConstants.CultureInformation);
                    // The dialog label is turned into its number text. A label not in the table
                    // gives an empty DataType.
                    DataTypeOPCNodeText = DataTypeTransformation(xmlDoc, dataType);
                    DataTypeOPCNode.AppendChild(DataTypeOPCNodeText);

                    XmlNode OPCItemID = xmlDoc.CreateNode(XmlNodeType.Element, "OPC-ItemID", null);
                    SQLConnectionOPCItem.AppendChild(OPCItemID);

                    XmlText OPCItemIDText = xmlDoc.CreateTextNode(Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).OPCItem, OLEDBConstants.CultureInformation));
                    OPCItemID.AppendChild(OPCItemIDText);
                }

                //From OPC Item bsp. anlg_1.AL_STATE
                if (!string.IsNullOrEmpty((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).From))
                {
                    // Same structure as the OPCItem block, using From and FromDataType.
                    XmlNode SQLConnectionFrom = xmlDoc.CreateNode(XmlNodeType.Element, "SQLConnection", null);
                    SQLGroup.AppendChild(SQLConnectionFrom);

                    XmlNode DBFieldNameNodeFrom = xmlDoc.CreateNode(XmlNodeType.Element, "DBFieldName", null);
                    SQLConnectionFrom.AppendChild(DBFieldNameNodeFrom);

                    XmlText DBFieldNameTextNodeFrom = xmlDoc.CreateTextNode(string.Empty);
                    DBFieldNameNodeFrom.AppendChild(DBFieldNameTextNodeFrom);

                    XmlNode DataTypeFromNode = xmlDoc.CreateNode(XmlNodeType.Element, "DataType", null);
                    SQLConnectionFrom.AppendChild(DataTypeFromNode);

                    XmlText DataTypeFromText = xmlDoc.CreateTextNode(string.Empty);
                    string From = Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).FromDataType, OLEDBConstants.CultureInformation);
                    DataTypeFromText = DataTypeTransformation(xmlDoc, From);
                    DataTypeFromNode.AppendChild(DataTypeFromText);

                    XmlNode OPCItemFromNode = xmlDoc.CreateNode(XmlNodeType.Element, "OPC-ItemID", null);
                    SQLConnectionFrom.AppendChild(OPCItemFromNode);

                    XmlText OPCItemFromNoteText = xmlDoc.CreateTextNode(Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).From, OLEDBConstants.CultureInformation));
                    OPCItemFromNode.AppendChild(OPCItemFromNoteText);
                }

                //To OPC Item bsp. anlg_1.AL_STATE
                if (!string.IsNullOrEmpty((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).To))
                {
                    // Same structure again, using To and ToDataType.
                    XmlNode SQLConnectionTo = xmlDoc.CreateNode(XmlNodeType.Element, "SQLConnection", null);
                    SQLGroup.AppendChild(SQLConnectionTo);

                    XmlNode DBFieldNameTo = xmlDoc.CreateNode(XmlNodeType.Element, "DBFieldName", null);
                    SQLConnectionTo.AppendChild(DBFieldNameTo);

                    XmlText DBFieldNameToText = xmlDoc.CreateTextNode(String.Empty);
                    DBFieldNameTo.AppendChild(DBFieldNameToText);

                    XmlNode DataTypeTo = xmlDoc.CreateNode(XmlNodeType.Element, "DataType", null);
                    SQLConnectionTo.AppendChild(DataTypeTo);

                    XmlText DataTypeToText = xmlDoc.CreateTextNode(String.Empty);
                    string To = Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).ToDataType, OLEDBConstants.CultureInformation);
                    DataTypeToText = DataTypeTransformation(xmlDoc, To);
                    DataTypeTo.AppendChild(DataTypeToText);

                    XmlNode OPCItemToNode = xmlDoc.CreateNode(XmlNodeType.Element, "OPC-ItemID", null);
                    SQLConnectionTo.AppendChild(OPCItemToNode);

                    XmlText OPCItemToNodeText = xmlDoc.CreateTextNode(Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).To, OLEDBConstants.CultureInformation));
                    OPCItemToNode.AppendChild(OPCItemToNodeText);
                }

                // Both flag elements are always added. They only get text when the settings set is
                // present, otherwise they stay empty.
                XmlNode UpdateByEventNode = xmlDoc.CreateNode(XmlNodeType.Element, "UpdatebyEvent", null);
                m_GroupWinCCSettingNode.AppendChild(UpdateByEventNode);

                XmlNode UpdateAlwaysNode = xmlDoc.CreateNode(XmlNodeType.Element, "UpdateAlways", null);
                m_GroupWinCCSettingNode.AppendChild(UpdateAlwaysNode);

                if (settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) != null)
                {
                    // "CyclicandContinuously" gives UpdatebyEvent False and UpdateAlways True. Any
                    // other option text, such as "TriggeredTimeSpan", gives the reverse.
                    if (Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).OLEDBOptionsEnum, OLEDBConstants.CultureInformation) == "CyclicandContinuously")
                    {
                        XmlText UpdateEvenNodeText = xmlDoc.CreateTextNode("False");
                        UpdateByEventNode.AppendChild(UpdateEvenNodeText);
                        XmlText UpdateAlwaysNodeText = xmlDoc.CreateTextNode("True");
                        UpdateAlwaysNode.AppendChild(UpdateAlwaysNodeText);

                    }
                    else
                    {
                        XmlText UpdateEventNodeText = xmlDoc.CreateTextNode("True");
                        UpdateByEventNode.AppendChild(UpdateEventNodeText);
                        XmlText UpdateAlwaysNodeText = xmlDoc.CreateTextNode("False");
                        UpdateAlwaysNode.AppendChild(UpdateAlwaysNodeText);

                    }
                }

                // One ValueName element per SelectedVariable entry is added directly under the
                // root, after UpdateAlways and in enumeration order. Duplicate entries give
                // duplicate elements. A null collection adds none.
                if ((settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).SelectedVariable != null)
                {
                    foreach (object o in (settingsCoreObject.GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) as IWinCCOLEDBSettingsData).SelectedVariable)
                    {
                        XmlNode variableName = xmlDoc.CreateNode(XmlNodeType.Element, "ValueName", null);
                        m_GroupWinCCSettingNode.AppendChild(variableName);

                        // Each entry is written through ToString. A null entry throws here and
                        // ends in IdbcsException.
                        XmlText variableNameText = xmlDoc.CreateTextNode(o.ToString());
                        variableName.AppendChild(variableNameText);
                    }
                }

                // Returns the GroupWinCCSetting root. Its child order is UpdateTime, ArchiveType,
                // TargetTimeZone, TriggerProvider, UpdatebyEvent, UpdateAlways, then any ValueName
                // elements.
                return m_GroupWinCCSettingNode;
            }
            catch
            {
                throw new IdbcsException();
            }
        }

        /// <summary>
        /// Holds the root from the latest GetProviderSettingsXmlNode call and is overwritten on
        /// each call.
        /// </summary>
        private XmlNode m_GroupWinCCSettingNode;

        /// <summary>
        /// DataTypeTransformation()
        /// <para>
        /// This method transformates the chosen datatype from dialog to a string number.
        /// </para>
        /// </summary>
        /// <param name="docGroupWinccOledb">XMLDocument.</param>
        /// <param name="dataType">The chosen data type from the dialog.</param>
        /// <returns>The number as a string.</returns>
        private static XmlText DataTypeTransformation(XmlDocument docGroupWinccOledb, string dataType)
        {
            // The text node is created by the document passed in. Callers must append it within
            // that same document.
            XmlText textNode = null;
            // Labels must match exactly, including case and spacing. Some labels have a space
            // before the parenthesis and some do not, as with "8 byte signed int(VT_I8)".
            switch (dataType)
            {
                // Each label maps to a fixed number written as text. For example, "Date (VT_DATE)"
                // gives "7" and "Unsigned int (VT_UI4)" gives "19".
                case "not specified (VT_EMPTY)":
                    textNode = docGroupWinccOledb.CreateTextNode("0");
                    break;
                case "Null (VT_NULL)":
                    textNode = docGroupWinccOledb.CreateTextNode("1");
                    break;
                case "2-byte signed int (VT_I2)":
                    textNode = docGroupWinccOledb.CreateTextNode("2");
                    break;
                case "4-byte signed int (VT_I4)":
                    textNode = docGroupWinccOledb.CreateTextNode("3");
                    break;
                case "4-byte real (VT_R4)":
                    textNode = docGroupWinccOledb.CreateTextNode("4");
                    break;
                case "8-byte real (VT_R8)":
                    textNode = docGroupWinccOledb.CreateTextNode("5");
                    break;
                case "Currency (VT_CY)":
                    textNode = docGroupWinccOledb.CreateTextNode("6");
                    break;
                case "Date (VT_DATE)":
                    textNode = docGroupWinccOledb.CreateTextNode("7");
                    break;
                case "OLE/Binary Automation string (VT_BSTR)":
                    textNode = docGroupWinccOledb.CreateTextNode("8");
                    break;
                case "IDispatch (VT_DISPATCH)":
                    textNode = docGroupWinccOledb.CreateTextNode("9");
                    break;
                case "SCODE (VT_ERROR)":
                    textNode = docGroupWinccOledb.CreateTextNode("10");
                    break;
                case "Boolean; True=-1, False=0 (VT_BOOL)":
                    textNode = docGroupWinccOledb.CreateTextNode("11");
                    break;
                case "VARIANT FAR* (VT_VARIANT)":
                    textNode = docGroupWinccOledb.CreateTextNode("12");
                    break;
                case "IUnknown FAR* (VT_UNKNOWN)":
                    textNode = docGroupWinccOledb.CreateTextNode("13");
                    break;
                case "16-byte fixed point (VT_DECIMAL)":
                    textNode = docGroupWinccOledb.CreateTextNode("14");
                    break;
                case "Unknown Datatype":
                    textNode = docGroupWinccOledb.CreateTextNode("15");
                    break;
                case "signed char (VT_I1)":
                    textNode = docGroupWinccOledb.CreateTextNode("16");
                    break;
                case "Unsigned char (VT_UI1)":
                    textNode = docGroupWinccOledb.CreateTextNode("17");
                    break;
                case "Unsigned short (VT_UI2)":
                    textNode = docGroupWinccOledb.CreateTextNode("18");
                    break;
                case "Unsigned int (VT_UI4)":
                    textNode = docGroupWinccOledb.CreateTextNode("19");
                    break;
                case "8 byte signed int(VT_I8)":
                    textNode = docGroupWinccOledb.CreateTextNode("20");
                    break;
                case "unsigned 64-bit int(VT_UI8)":
                    textNode = docGroupWinccOledb.CreateTextNode("21");
                    break;
                case "signed machine int(VT_INT)":
                    textNode = docGroupWinccOledb.CreateTextNode("22");
                    break;
                case "unsigned machine int(VT_UINT)":
                    textNode = docGroupWinccOledb.CreateTextNode("23");
                    break;
                // Null, empty or unmatched labels give an empty text node rather than an
                // exception, so the DataType element is written empty.
                default:
                    textNode = docGroupWinccOledb.CreateTextNode(string.Empty);
                    break;
            }
            return textNode;
        }

        /// <summary>
        /// GetProviderConnectionXmlNode()
        /// <para>
        /// Writes the node which will be loaded into Siemens Scada server
        /// </para>
        /// </summary>
        /// <param name="providerConnectionCoreObject">The corresponding object to IXPathNavigable</param>
        /// <returns>Node that will be written into ConnectionList for Siemens Scada Server</returns>
        public override IXPathNavigable GetProviderConnectionXmlNode(ICoreObject providerConnectionCoreObject)
        {
            #region Parameter check
            // This check sits outside the try block, so a null argument reaches the caller as
            // ArgumentNullException.
            if (providerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("providerConnectionCoreObject");
            }
            #endregion

            // Do the work.
            try
            {
                //Create a new XmlDocument, who will be the container of our demo node.
                XmlDocument xmlDoc = new XmlDocument();

                // The root DataDescProviderWinCC holds exactly two children, DataColumn and then
                // DataType.
                m_DataDescProviderWinCC = xmlDoc.CreateNode(XmlNodeType.Element, "DataDescProviderWinCC", null);
                xmlDoc.AppendChild(m_DataDescProviderWinCC);

                XmlNode DataColumnNode = xmlDoc.CreateNode(XmlNodeType.Element, "DataColumn", null);
                m_DataDescProviderWinCC.AppendChild(DataColumnNode);

                // The column name comes from the IColumnName attribute set. If that set is
                // missing, the `as` cast gives null, the read throws, and the catch turns it into
                // IdbcsException.
                XmlText DatacolumnText = xmlDoc.CreateTextNode((providerConnectionCoreObject.GetAttributeSet(typeof(IColumnName), false) as IColumnName).ColumnName);
                DataColumnNode.AppendChild(DatacolumnText);

                XmlNode DataTypeNode = xmlDoc.CreateNode(XmlNodeType.Element, "DataType", null);
                m_DataDescProviderWinCC.AppendChild(DataTypeNode);

                XmlText DataTypeNodetext = xmlDoc.CreateTextNode("");

                // The IDataType value is converted to a string and passed through the same label
                // table as the settings fragment. For example, "4-byte real (VT_R4)" is written as
                // "4".
                DataTypeNodetext = DataTypeTransformation(xmlDoc, Convert.ToString((providerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType).DataType, OLEDBConstants.CultureInformation));
                DataTypeNode.AppendChild(DataTypeNodetext);
                // The return value is the root of a new document and is also kept in
                // m_DataDescProviderWinCC.
                return m_DataDescProviderWinCC;
            }
            catch
            {
                throw new IdbcsException();
            }
        }

        /// <summary>
        /// Holds the root from the latest GetProviderConnectionXmlNode call and is replaced on each
        /// call.
        /// </summary>
        private XmlNode m_DataDescProviderWinCC;
    }
}
