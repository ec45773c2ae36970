/*
 * Holds the settings for one device discovery: how to reach it over SNMP (address, port, timeout,
 * version, credentials) and what to discover (SysObjectId and a full-discovery flag).
 */
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Discovery
{
	public class NpmDiscoveryConfiguration
	{
		#region ConnectionProperties
		public string IPAddress { get; set; }
		public uint SNMPPort { get; set; }
		public int SNMPTimeout { get; set; }
		public SNMPVersion SNMPVersion { get; set; }
		public ValteMex.Orion.Core.Models.Credentials.SnmpCredentials SNMPCredentials { get; set; }
		#endregion

		#region DiscoveryProperties
		public string SysObjectId { get; set; }
		public bool DoFullDiscovery { get; set; }
		#endregion
	}
}
