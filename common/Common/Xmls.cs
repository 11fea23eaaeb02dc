/*
 * Declares a pair of abstract bases for each provider: one turns the provider, settings and
 * connection objects into runtime XML nodes, the other applies such nodes back to those objects.
 */
using System.Xml.XPath;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Writes a provider's runtime XML nodes.
    /// </summary>
    public abstract class BaseGetXmls
    {
        public abstract IXPathNavigable GetProviderXmlNode(ICoreObject providerCoreObject);

        public abstract IXPathNavigable GetProviderSettingsXmlNode(ICoreObject settingsCoreObject);

        public abstract IXPathNavigable GetProviderConnectionXmlNode(ICoreObject providerConnectionCoreObject);
    }

    /// <summary>
    /// Reads a provider's runtime XML nodes back into its objects.
    /// </summary>
    public abstract class BaseSetXmls
    {
        /// <summary>
        /// The returned bool tells the caller whether the node was applied; its meaning is defined
        /// by each subclass.
        /// </summary>
        public abstract bool SetProviderCoreObject(ICoreObject providerCoreObject, IXPathNavigable providerXmlNode);

        public abstract bool SetProviderSettingsCoreObject(ICoreObject settingsCoreObject, IXPathNavigable settingsXmlNode);

        public abstract bool SetProviderConnectionCoreObject(ICoreObject providerConnectionCoreObject, IXPathNavigable providerConnectionXmlNode);
    }
}
