// Stand-in for the Orion collector's status numbering (ValteMex.Orion.Collector.Plugins.NodeStatus):
// the names NPM uses, numbered as NPM's ObjectStatus for the names they share.
namespace ValteMex.Orion.Collector.Plugins
{
    public enum NodeStatus
    {
        Unknown = 0,
        Up = 1,
        Down = 2,
        Warning = 3,
        Shutdown = 4,
        Testing = 5,
        Dormant = 6,
        LowerLayerDown = 8,
        Unmanaged = 9,
        Unplugged = 10,
        Unreachable = 11,
    }
}
