// Stand-in for an OPC DA server: its address space is read from OpcDaAddressSpace.xml beside this assembly.
// Each item has an item ID, access rights, a canonical data type (VARTYPE number) and an array flag.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Siemens.Automation.OpcDa
{
    public class OpcDaItem
    {
        public string ItemId { get; set; }
        public string AccessRights { get; set; }
        public int CanonicalDataType { get; set; }
        public bool IsArray { get; set; }
    }

    public class OpcDaServer
    {
        private const string AddressSpaceFile = "OpcDaAddressSpace.xml";

        private OpcDaServer(string serverName, IList<OpcDaItem> items)
        {
            ServerName = serverName;
            Items = items;
        }

        public string ServerName { get; private set; }

        public IList<OpcDaItem> Items { get; private set; }

        /// <summary>
        /// Connects to the server on a node; an empty server name takes the first server of the address space.
        /// </summary>
        public static OpcDaServer Connect(string serverName, string nodeName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(Path.GetDirectoryName(typeof(OpcDaServer).Assembly.Location), AddressSpaceFile));
            foreach (XmlElement server in document.GetElementsByTagName("Server"))
            {
                if (string.IsNullOrEmpty(serverName) || server.GetAttribute("name") == serverName)
                {
                    List<OpcDaItem> items = new List<OpcDaItem>();
                    foreach (XmlElement item in server.GetElementsByTagName("Item"))
                    {
                        items.Add(new OpcDaItem
                        {
                            ItemId = item.GetAttribute("id"),
                            AccessRights = item.GetAttribute("access"),
                            CanonicalDataType = int.Parse(item.GetAttribute("type"), CultureInfo.InvariantCulture),
                            IsArray = item.GetAttribute("array") == "true"
                        });
                    }
                    return new OpcDaServer(server.GetAttribute("name"), items);
                }
            }
            return null;
        }
    }
}
