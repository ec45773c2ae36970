/*
 * Publishes fixed numeric event codes (600, 601, 602) as int properties, keeping the enum private
 * so callers see only the numbers.
 */
using ValteMex.Logging;

namespace ValteMex.NPM.Common
{
	public class NPMEventTypes
	{
		private enum NpmEventType
		{
			NpmServiceStarted = 600,
			NpmServiceStopped = 601,
			NpmLicensing = 602
		}

		public static int ServiceStoppedEventType
		{
			get { return (int)NpmEventType.NpmServiceStopped; }
		}

		public static int ServiceStartedEventType
		{
			get { return (int)NpmEventType.NpmServiceStarted; }
		}

		public static int LicensingEventType
		{
			get { return (int)NpmEventType.NpmLicensing; }
		}
	}
}
