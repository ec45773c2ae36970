/*
 * Holds two SNMP OID prefixes, each ending in a dot so a suffix can be appended directly.
 */
namespace ValteMex.NPM.Common
{
	public static class NpmOIDs
	{
		public const string ewEntEnergyLevel = "1.3.6.1.4.1.9.9.683.1.6.1.10.";
		public const string ewEntConfiguredLevel = "1.3.6.1.4.1.9.9.683.1.6.1.19.";
	}
}
