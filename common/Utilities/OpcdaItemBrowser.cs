/*
 * Connects to an OPC DA server on construction and fills a list box with the IDs of its items.
 * When the user selects a row, the control passes that item's ID, access rights, data type name
 * and array flag to the callback stored by OpcRegisterCallBack. The list box rows and m_Items are
 * filled in the same loop, so a row's index is also its item's index in m_Items. Selections made
 * before a callback is registered report nothing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OpcDa;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// Called when an OPC item is chosen.
    /// </summary>
    public delegate void OpcItemCallBack(string itemID, string accessRights, string dataType, bool array);

    /// <summary>
    /// Lists the items of an OPC DA server and reports the chosen one.
    /// </summary>
    public class OpcdaItemBrowser : UserControl
    {
        private readonly ListBox m_ItemListBox = new ListBox { Name = "ItemListBox", Dock = DockStyle.Fill };
        /// <summary>
        /// Runs parallel to the list box rows: entry i backs row i, so ItemSelected can look the
        /// item up by SelectedIndex.
        /// </summary>
        private readonly List<OpcDaItem> m_Items = new List<OpcDaItem>();
        private OpcItemCallBack m_CallBack;

        public OpcdaItemBrowser(string serverName, string nodeName, string clsId, ICoreObject coreObject, IWorkingContext workingContext)
        {
            OpcDaServer server = OpcDaServer.Connect(serverName, nodeName);
            // If Connect returns null, both lists stay empty and the control still shows an empty
            // list box.
            if (server != null)
            {
                foreach (OpcDaItem item in server.Items)
                {
                    m_Items.Add(item);
                    m_ItemListBox.Items.Add(item.ItemId);
                }
            }
            m_ItemListBox.SelectedIndexChanged += ItemSelected;
            Controls.Add(m_ItemListBox);
        }

        public void OpcRegisterCallBack(OpcItemCallBack callBack)
        {
            m_CallBack = callBack;
        }

        private void ItemSelected(object sender, System.EventArgs e)
        {
            int index = m_ItemListBox.SelectedIndex;
            // SelectedIndex is -1 when no row is selected, and nothing is reported then.
            if (index >= 0 && m_CallBack != null)
            {
                OpcDaItem item = m_Items[index];
                string[] dataTypes = ServerConnectionManager.SingletonInstance.DataTypeList();
                // A CanonicalDataType outside the name list falls back to entry 15, the "Unknown
                // Datatype" text; with the 24-entry list, for example, 30 or -1 both give that
                // text.
                string dataType = item.CanonicalDataType >= 0 && item.CanonicalDataType < dataTypes.Length ? dataTypes[item.CanonicalDataType] : dataTypes[15];
                m_CallBack(item.ItemId, item.AccessRights, dataType, item.IsArray);
            }
        }
    }
}
