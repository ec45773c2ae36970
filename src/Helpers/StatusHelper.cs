using ValteMex.Orion.Collector.Plugins;

namespace ValteMex.NPM.Common.Helpers
{
    public class StatusHelper
    {
        public static int CalculateInterfaceStatusFromInt(int adminStatus, int operStatus)
        {
            return (int)CalculateInterfaceStatus((NodeStatus)adminStatus, (NodeStatus)operStatus);
        }

        public static NodeStatus CalculateInterfaceStatus(NodeStatus adminStatus, NodeStatus operStatus)
        {
            NodeStatus status;

            switch (operStatus)
            {
                case NodeStatus.Up:
                case NodeStatus.Dormant:
                    status = NodeStatus.Up;
                    break;
                case NodeStatus.Down:
                case NodeStatus.LowerLayerDown:
                    status = adminStatus == NodeStatus.Shutdown ? NodeStatus.Shutdown : NodeStatus.Down;
                    break;
                case NodeStatus.Unknown:
                case NodeStatus.Unmanaged:
                case NodeStatus.Unplugged:
                case NodeStatus.Unreachable:
                    status = operStatus;
                    break;
                default:
                    status = NodeStatus.Warning;
                    break;
            }

            return status;
        }

        public static int CalculateAdminStatusFromInt(int operStatus, int adminStatus)
        {
            NodeStatus status = (NodeStatus)operStatus;
            return (int)CalculateAdminStatus(status, adminStatus);
        }

        public static NodeStatus CalculateAdminStatus(NodeStatus operStatus, int adminStatus)
        {
            NodeStatus status;

            switch (operStatus)
            {
                case NodeStatus.Up:
                case NodeStatus.Unreachable:
                status = operStatus;
                break;

                default:
                switch (adminStatus)
                {
                    case 1:
                    status = NodeStatus.Up;
                    break;
                    case 2:
                    status = NodeStatus.Shutdown;
                    break;
                    case 3:
                    status = NodeStatus.Testing;
                    break;
                    default:
                    status = NodeStatus.Unknown;
                    break;
                }
                break;
            }

            return status;
        }

        public static int CalculateOperStatusFromString(bool unpluggable, int operStatus, string parentStatusString)
        {
            if (!string.IsNullOrEmpty(parentStatusString))
            {
                var parentStatus = (NodeStatus)System.Enum.Parse(typeof(NodeStatus), parentStatusString);
                return (int)CalculateOperStatus(unpluggable, operStatus, parentStatus);
            }

            return 0;
        }

        public static NodeStatus CalculateOperStatus(bool unpluggable, int operStatus, NodeStatus parentStatus)
        {
            NodeStatus status;

            switch (operStatus)
            {
                case 1:
                case 5:
                    status = NodeStatus.Up;
                    break;
                case 2:
                case 7:
                    status = unpluggable ? NodeStatus.Unplugged : NodeStatus.Down;
                    break;
                case 3:
                    status = NodeStatus.Testing;
                    break;
                default:
                    status = NodeStatus.Unknown;
                    break;
            }

            if (parentStatus == NodeStatus.Down || parentStatus == NodeStatus.Unreachable)
                status = NodeStatus.Unreachable;
            
            return status;
        }

        public static string GetStatusLED(int status)
        {
            var ledStatus = (NodeStatus)status;
            return ledStatus.ToString()+".gif";
        }
    }
}
