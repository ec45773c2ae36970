/*
 * Builds display captions and full names for network interfaces, maps NetScreen and node status
 * values onto interface status and severity numbers, and looks up per-sysObjectID discovery
 * entries from a configuration section. The lookup goes from GetOIDForDiscovery through
 * DiscoveryCollection to CommonConfig, and each of these is created on first use and then cached
 * in a static field. The caption and status helpers keep no state.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using System.Xml;
using ValteMex.Logging;
using ValteMex.NPM.Common.Enums;
using System.Text.RegularExpressions;
using ValteMex.NPM.Strings;

namespace ValteMex.NPM.Common
{
	using NodeStatus = ValteMex.Orion.Collector.Plugins.NodeStatus;
	
    public static class InterfaceHelper
    {
        #region public constants

        /// <summary>
        /// Severity numbers returned by InterfaceStatusToSeverity; any status not mapped there
        /// yields 0.
        /// </summary>
        public static class SeverityValue
        {
            public const int Down = 1000;
            public const int Unknown = 1;
            public const int Warning = 1;
        }
        
        #endregion

        private static readonly Log log = new Log();
		
        public static readonly int NetScreenIfType = 53;
        public static readonly string dotSeparator = "·";
        public static readonly string dashSeparator = "-";
        /// <summary>
        /// Matches slash-separated digit groups with at least one slash, such as "1/0/3", but not
        /// "Gi0/1" or a bare "3".
        /// </summary>
        public static readonly string portFormatPattern = "^(\\d+/)+\\d+$";

        #region Configuration

        /// <summary>
        /// Lock object that makes sure only one thread builds discoveryCollection.
        /// </summary>
        static object syncRoot = new object();
		
		private static Configuration commonConfig = null;
        /// <summary>
        /// Opens the configuration file belonging to the executing assembly's location on first
        /// access and reuses it afterwards.
        /// </summary>
        private static Configuration CommonConfig
        {
            get
            {
                if (commonConfig == null)
                    commonConfig = ConfigurationManager.OpenExeConfiguration(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                return commonConfig;
            }
        }

        private static NameValueCollection discoveryCollection = null;
        /// <summary>
        /// Double-checked lock: the outer null test avoids locking once the collection exists, and
        /// the inner test stops a second waiting thread from loading it again.
        /// </summary>
        private static NameValueCollection DiscoveryCollection
        {
            get
            {
                if (discoveryCollection == null)
                {
                    lock (syncRoot)
                    {
                        if (discoveryCollection == null)
                        {
                            // A missing section, or any error while reading it, leaves an empty
                            // collection that is cached, so lookups return null and loading is not
                            // retried.
                            ConfigurationSection section = CommonConfig.GetSection("discoveryExceptions");
                            if (section != null)
                            {
                                try        
                                {
                                    XmlDocument doc = new XmlDocument();
                                    NameValueSectionHandler handler = new NameValueSectionHandler();
                                    // The file is read again as raw XML so that
                                    // NameValueSectionHandler can parse the discoveryExceptions
                                    // element into key/value pairs.
                                    doc.Load(CommonConfig.FilePath);
                                    discoveryCollection = (NameValueCollection)handler.Create(null, null, doc.DocumentElement.SelectSingleNode("discoveryExceptions"));
                                }
                                catch (Exception ex)
                                {
                                    log.Error("Error while loading configuration for discoveryExceptions", ex);
                                    discoveryCollection = new NameValueCollection();
                                }
                            }
                            else
                            {
                                discoveryCollection = new NameValueCollection();
                            }
                        }
                    }
                }
                return discoveryCollection;
            }
        }

        /// <summary>
        /// Returns null when the sysObjectId has no entry.
        /// </summary>
        public static string GetOIDForDiscovery(string sysObjectId)
        {
            return DiscoveryCollection[sysObjectId];
        }

        #endregion

        /// <summary>
        /// Picks a caption by priority: port-style ifName, then alias (joined after the name if
        /// both exist), then ifName, then interfaceName alone.
        /// </summary>
        public static string GetCaption(string interfaceName, string interfaceAlias, string ifName)
        {
            // E.g. ifName "1/0/3" with alias "Uplink" is formatted through the resource string
            // together with the dot separator and the alias; with no alias the name is used.
            if (!String.IsNullOrEmpty(ifName) && Regex.Match(ifName, portFormatPattern, RegexOptions.Compiled).Success)
            {
                return String.Format(Resources.NPMLIBCODE_LF0_13, ifName, dotSeparator,
                    !String.IsNullOrEmpty(interfaceAlias) ? interfaceAlias : interfaceName);
            }

            if (!String.IsNullOrEmpty(interfaceAlias))
            {
                if (!String.IsNullOrEmpty(interfaceName))
                {
                    return String.Format("{0} {1} {2}",
                                         interfaceName,
                                         dotSeparator,
                                         interfaceAlias);
                }
                return interfaceAlias;
            }

            if (!String.IsNullOrEmpty(ifName))
            {
                if (!string.IsNullOrEmpty(interfaceName))
                {
                    // E.g. name "eth0" and ifName "port-1" differ, giving "eth0 - port-1"; name
                    // "Gi 0/1" and ifName "Gi0/1" match once spaces and dashes are removed, so the
                    // name alone is returned.
                    if (!interfaceName.Equals(ifName) &&
                        !interfaceName.Replace(" ", string.Empty).Trim().Equals(ifName.Replace(dashSeparator, String.Empty).Trim(),
                                                                                StringComparison.InvariantCultureIgnoreCase))
                    {
                        return String.Format("{0} {1} {2}",
                          interfaceName,
                          dashSeparator,
                          ifName);
                    }
                }
                else
                {
                    return ifName;
                }
            }

            // Reached when ifName adds nothing, or when all inputs are empty, in which case
            // interfaceName is returned as it is, even null.
            return interfaceName;
        }

        /// <summary>
        /// Joins node and interface captions with the dash separator, e.g. "router1 - eth0".
        /// </summary>
        public static string GetFullName(string nodeCaption, string interfaceCaption)
        {
            if (nodeCaption == null)
                throw new ArgumentNullException("nodeCaption");
            if (interfaceCaption == null)
                throw new ArgumentNullException("interfaceCaption");
            return String.Format("{0} {1} {2}", nodeCaption, dashSeparator, interfaceCaption);
        }

        /// <summary>
        /// Ready and Inactive count as Down; any value not listed becomes Unknown.
        /// </summary>
        public static IfOperStatus NetscreenStatusToIfOperStatus(NsIfStatus nsIfStatus)
        {
            switch (nsIfStatus)
            {
                case NsIfStatus.Up:
                    return IfOperStatus.Up;
				case NsIfStatus.Down:
				case NsIfStatus.Ready:
				case NsIfStatus.Inactive:
                    return IfOperStatus.Down;
                default:
                    return IfOperStatus.Unknown;
            }
        }

        /// <summary>
        /// The int is cast straight to NodeStatus, so values with no matching case fall to the
        /// default and give 0.
        /// </summary>
        public static int InterfaceStatusIntToSeverity(int status)
        {
            return InterfaceStatusToSeverity((NodeStatus)status);
        }

        public static int InterfaceStatusToSeverity(NodeStatus status)
        {
            switch (status)
            {
                case NodeStatus.Down:
                    return SeverityValue.Down;
                case NodeStatus.Unknown:
				case NodeStatus.Warning:
                    return SeverityValue.Unknown;
                default:
                    return 0;
            }
        }
    }
}
