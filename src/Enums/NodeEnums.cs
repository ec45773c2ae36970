/*
 * Defines eleven power levels, numbered 1 (shut) through 11 (full).
 */
namespace ValteMex.NPM.Common.Enums
{
	public enum EnergyWiseLevel
	{
		shut = 1,
		hibernate = 2,
		sleep = 3,
		standby = 4,
		ready = 5,
		low = 6,
		frugal = 7,
		medium = 8,
		reduced = 9,
		high = 10,
		full = 11
	}
}
