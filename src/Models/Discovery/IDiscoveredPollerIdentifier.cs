/*
 * Defines four technology poller kinds and an interface exposing only a read-only string
 * Identifier for a discovered poller.
 */
using ValteMex.Orion.Core.Common.Models;
using ValteMex.Orion.Core.Models;
using ValteMex.Orion.Core.Models.Credentials;

namespace ValteMex.NPM.Common.Models.Discovery
{
    public enum TechnologyPollerType
    {
        EnergyWise,
        WirelessAP,
        WirelessController,
        FibreChannel
    }

    public interface IDiscoveredPollerIdentifier
    {
        string Identifier { get; }
    }
}
