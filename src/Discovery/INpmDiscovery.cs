/*
 * Declares discovery contracts: a step reports through ShouldRun whether it applies to a
 * configuration and returns found interfaces, while DoImport takes interfaces with a node id and
 * caption.
 */
using System.Collections.Generic;
using ValteMex.NPM.Common.Models.Discovery;

namespace ValteMex.NPM.Common.Discovery
{
    public interface INpmDiscoveryStep
    {
        bool ShouldRun(NpmDiscoveryConfiguration cfg);
        List<DiscoveredInterface> DoNpmDiscovery(NpmDiscoveryConfiguration cfg);
    }

    public interface INpmDiscovery
    {
        IEnumerable<DiscoveredInterface> DoDiscovery(NpmDiscoveryConfiguration cfg);
        void DoImport(DiscoveredInterface[] ifaces, int nodeId, string nodeCaption);
    }
}
