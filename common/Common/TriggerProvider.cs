/*
 * Lets a user choose the OPC DA item that triggers a group, and moves that item to and from the
 * runtime XML. The instance method builds a modal dialog around an item browser, and writes the
 * chosen item through the settings object's property container. The static methods read and write
 * the same value through the ITriggerData attribute set. Both writers return null when no item is
 * set.
 */
using System;
using System.Windows.Forms;
using Button = Siemens.Automation.UI.Controls.Button;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using System.Xml;
using System.Xml.XPath;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// The trigger of a group: one OPC DA item, chosen in a dialog and written to the runtime XML.
    /// </summary>
    public class TriggerProvider
    {
        /// <summary>
        /// Key into the property container for ITriggerData.TriggerItem; it must match the
        /// namespace-qualified property name.
        /// </summary>
        private const string TriggerItemProperty = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerData.TriggerItem";
        private const string TriggerItemElement = "TriggerItem";

        private readonly IWorkingContext m_WorkingContext;

        public TriggerProvider(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
        }

        /// <summary>
        /// Shows the trigger dialog for the settings object; OK stores the item.
        /// </summary>
        public void TriggerProviderInit(ICoreObject settingsCoreObject)
        {
            ITriggerData trigger = settingsCoreObject.GetAttributeSet(typeof(ITriggerData), false) as ITriggerData;
            using (DialogWindow dialog = new DialogWindow { Text = Resources.COM_TriggerLabelResX, ShowAcknowledgeArea = true })
            {
                // The text box starts empty when the settings object has no trigger attribute set.
                TextBox itemTextBox = new TextBox { Name = "TriggerItemTextBox", Dock = DockStyle.Top, Text = trigger != null ? trigger.TriggerItem : null };
                Button applyButton = new Button { Name = "ApplyButton", Dock = DockStyle.Top, Text = Resources.COM_ApplyResX };
                OpcdaItemBrowser browser = new OpcdaItemBrowser(string.Empty, string.Empty, string.Empty, settingsCoreObject, m_WorkingContext) { Dock = DockStyle.Fill };
                string chosenItem = null;
                // A choice in the browser is only remembered; Apply copies it into the text box.
                // If Apply is clicked before anything is chosen, the text box is cleared.
                browser.OpcRegisterCallBack((itemId, accessRights, dataType, array) => chosenItem = itemId);
                applyButton.Click += (sender, e) => itemTextBox.Text = chosenItem;
                dialog.OkButton.Click += (sender, e) =>
                {
                    // OK stores the text box as it stands, an empty text included. Cancel closes
                    // without storing anything.
                    CommonHelper.SingletonInstance.RetrievePropertyContainer(settingsCoreObject)[TriggerItemProperty].PropertyValue = itemTextBox.Text;
                    dialog.Close();
                };
                dialog.RejectButton.Click += (sender, e) => dialog.Close();
                // WinForms docks in reverse order of addition, so the text box sits at the very
                // top, the Apply button below it, and the browser fills the rest.
                dialog.Controls.Add(browser);
                dialog.Controls.Add(applyButton);
                dialog.Controls.Add(itemTextBox);
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// The trigger's Provider node, null when no trigger item is set.
        /// </summary>
        public static IXPathNavigable WriteProviderNode(ICoreObject settingsCoreObject)
        {
            if (string.IsNullOrEmpty(TriggerItem(settingsCoreObject)))
            {
                return null;
            }
            // The element belongs to its own new XmlDocument, so a caller must import it before
            // inserting it into another document.
            XmlElement provider = new XmlDocument().CreateElement("Provider");
            provider.SetAttribute("Name", "OPCDA");
            return provider;
        }

        /// <summary>
        /// The trigger's TriggerGroup node, null when no trigger item is set.
        /// </summary>
        public static IXPathNavigable WriteTriggerGroupNode(ICoreObject settingsCoreObject)
        {
            string triggerItem = TriggerItem(settingsCoreObject);
            if (string.IsNullOrEmpty(triggerItem))
            {
                return null;
            }
            XmlDocument document = new XmlDocument();
            XmlElement triggerGroup = document.CreateElement("TriggerGroup");
            // Example: the item "Server.Tag1" gives
            // <TriggerGroup><TriggerItem>Server.Tag1</TriggerItem></TriggerGroup>.
            triggerGroup.AppendChild(document.CreateElement(TriggerItemElement)).InnerText = triggerItem;
            return triggerGroup;
        }

        /// <summary>
        /// Reads the trigger item back from a TriggerProvider node.
        /// </summary>
        public static void ReadTriggerProviderNode(ICoreObject settingsCoreObject, IXPathNavigable triggerProviderNode)
        {
            // ".//" finds the first TriggerItem at any depth below the given node, so the node
            // passed in may enclose a TriggerGroup.
            XPathNavigator item = triggerProviderNode.CreateNavigator().SelectSingleNode(".//" + TriggerItemElement);
            ITriggerData trigger = settingsCoreObject.GetAttributeSet(typeof(ITriggerData), false) as ITriggerData;
            if (trigger != null)
            {
                // A missing element clears the item to an empty string rather than null, and
                // nothing is stored when the settings object has no trigger attribute set.
                trigger.TriggerItem = item != null ? item.Value : string.Empty;
            }
        }

        private static string TriggerItem(ICoreObject settingsCoreObject)
        {
            ITriggerData trigger = settingsCoreObject.GetAttributeSet(typeof(ITriggerData), false) as ITriggerData;
            return trigger != null ? trigger.TriggerItem : null;
        }
    }
}
