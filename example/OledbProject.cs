/*
 * Builds in memory the object tree the WinCC OLEDB plug-in works on. It attaches the plug-in's
 * business logic factories, views and command targets to one working context. It also moves the
 * provider, settings and connection objects to and from one XML file. Build sets every property,
 * so it must run before Export, Import or MainForm use the project. The ViewService is added to
 * the working context before the command targets are attached to it.
 */
using System.Xml;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB;
using Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views;

namespace OledbHost
{
    /// <summary>
    /// The host's part: a project with one WinCC OLEDB group, the plug-in's DLCs, views and command targets.
    /// </summary>
    public class OledbProject
    {
        /// <summary>
        /// Link names used by Build: the group gets the provider and connection list links, and the
        /// connection list gets the connection link.
        /// </summary>
        private const string ProviderLink = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider";
        private const string ConnectionListLink = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList";
        private const string ConnectionLink = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection";

        /// <summary>
        /// Cookie passed to each CreateBusinessLogicObject call, pre-incremented, so each factory
        /// gets a distinct value: the provider's four factories get 1 to 4, and the settings' five
        /// get 5 to 9.
        /// </summary>
        private int m_ServiceCookie;

        public WorkingContext WorkingContext { get; private set; }
        public ViewService ViewService { get; private set; }
        public CoreObject Group { get; private set; }
        public CoreObject Provider { get; private set; }
        public CoreObject Settings { get; private set; }
        public CoreObject Connection { get; private set; }
        public CoreObject ConnectionList { get; private set; }
        public ProviderCommandTarget ProviderTarget { get; private set; }
        public SettingsCommandTarget SettingsTarget { get; private set; }
        public ProviderConnectionCommandTarget ConnectionTarget { get; private set; }

        /// <summary>
        /// Builds the project the way the plug-in navigates it and joins the plug-in's parts to it.
        /// </summary>
        public static OledbProject Build()
        {
            OledbProject project = new OledbProject();
            project.WorkingContext = new WorkingContext();
            project.ViewService = new ViewService(project.WorkingContext);
            project.WorkingContext.AddService(typeof(ViewService), project.ViewService);

            // Each object gets its data sets as trailing arguments. Settings takes Group and
            // Connection takes Settings as the second argument, while the others take null there.
            project.Group = new CoreObject("WinCC OLEDB group", null);
            project.Provider = new CoreObject("WinCC OLEDB provider", null, new WinCCOLEDBProviderData());
            project.Settings = new CoreObject("Settings", project.Group,
                new WinCCOLEDBSettingsData(), new UpdateTimeData(), new TimeUnitData(), new TriggerData());
            // The connection data points at the Provider object, so Provider must be created
            // first.
            ConnectionData connectionData = new ConnectionData { ProviderConnectionType = project.Provider, ShortDescProvider = "WinCCOLEDB" };
            project.Connection = new CoreObject("Connection", project.Settings, new ColumnNameData(), new DataTypeData(), connectionData);
            project.ConnectionList = new CoreObject("Connection list", null);
            // These links make the provider and the connection reachable from the group, the
            // connection through the connection list.
            project.Group.AddLink(ProviderLink, project.Provider);
            project.Group.AddLink(ConnectionListLink, project.ConnectionList);
            project.ConnectionList.AddLink(ConnectionLink, project.Connection);

            // Factories are attached and run in the order listed, each creating its logic object
            // for the given core object.
            project.Attach(project.Provider, new ProjectFileDataLogicFactory(), new ProjectNameDataLogicFactory(),
                new UseTransperentAccessDataLogicFactory(), new ComputerNameComboBoxDataLogicFactory());
            project.Attach(project.Settings, new GroupSettingsArchiveDataLogicFactory(), new GroupSettingsTimeZoneDataLogicFactory(),
                new OledbGroupOptionsLogicFactory(), new TimeUnitDataLogicFactory(), new UpdateRateTextBoxDataLogicFactory());

            // Each view ID is mapped to the starter type the ViewService creates for it.
            project.ViewService.RegisterView("Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.ProviderView", typeof(ProviderStarter));
            project.ViewService.RegisterView("Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.SettingsView", typeof(SettingsStarter));
            project.ViewService.RegisterView("Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.ProviderConnectionView", typeof(ProviderConnectionStarter));
            project.ProviderTarget = new ProviderCommandTarget();
            project.SettingsTarget = new SettingsCommandTarget();
            project.ConnectionTarget = new ProviderConnectionCommandTarget();
            // Targets are attached after the ViewService is added to the working context.
            project.ProviderTarget.Attach(project.WorkingContext);
            project.SettingsTarget.Attach(project.WorkingContext);
            project.ConnectionTarget.Attach(project.WorkingContext);
            return project;
        }

        /// <summary>
        /// Writes the provider, settings and connection nodes of the runtime XML into one file.
        /// </summary>
        public void Export(string fileName)
        {
            WinccOledbGetXmls getXmls = new WinccOledbGetXmls();
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("WinCCOLEDB");
            document.AppendChild(root);
            // ImportNode with deep set to true copies each returned node and its children into
            // this document; a node owned by another document cannot be appended directly.
            root.AppendChild(document.ImportNode((XmlNode)getXmls.GetProviderXmlNode(Provider), true));
            root.AppendChild(document.ImportNode((XmlNode)getXmls.GetProviderSettingsXmlNode(Settings), true));
            root.AppendChild(document.ImportNode((XmlNode)getXmls.GetProviderConnectionXmlNode(Connection), true));
            // Save replaces an existing file of that name.
            document.Save(fileName);
        }

        /// <summary>
        /// Reads such a file back into the provider, settings and connection objects.
        /// </summary>
        public void Import(string fileName)
        {
            WinccOledbSetXmls setXmls = new WinccOledbSetXmls();
            // A null XmlResolver keeps Load from fetching external DTDs or entities named in the
            // file; a malformed file raises an XmlException, which MainForm reports.
            XmlDocument document = new XmlDocument { XmlResolver = null };
            document.Load(fileName);
            // The element indexer returns the first child element with that name, or null when the
            // root has none.
            setXmls.SetProviderCoreObject(Provider, document.DocumentElement["Provider"]);
            setXmls.SetProviderSettingsCoreObject(Settings, document.DocumentElement["GroupWinCCSetting"]);
            setXmls.SetProviderConnectionCoreObject(Connection, document.DocumentElement["DataDescProviderWinCC"]);
        }

        private void Attach(CoreObject coreObject, params IBusinessLogicObjectFactory[] factories)
        {
            foreach (IBusinessLogicObjectFactory factory in factories)
            {
                ((IDlc)factory).Attach(WorkingContext);
                factory.CreateBusinessLogicObject(coreObject, ++m_ServiceCookie);
            }
        }
    }
}
