/*
 * Maps raw interface admin and operational status codes to NodeStatus values for display and
 * rollup. The int overloads cast their arguments and delegate to the typed methods, returning the
 * result as an int. The operational calculation also lets a Down or Unreachable parent override
 * the interface's own state. GetStatusLED turns a status number into an image file name.
 */
using ValteMex.NPM.Common.Enums;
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

            // Dormant counts as Up, so a sleeping link is not reported as a fault.
            switch (operStatus)
            {
                case NodeStatus.Up:
                case NodeStatus.Dormant:
                    status = NodeStatus.Up;
                    break;
                case NodeStatus.Down:
                case NodeStatus.LowerLayerDown:
                    // A down link reads as Shutdown only when the admin status is Shutdown; for
                    // example, oper Down with admin Up gives Down.
                    status = adminStatus == NodeStatus.Shutdown ? NodeStatus.Shutdown : NodeStatus.Down;
                    break;
                case NodeStatus.Unknown:
                case NodeStatus.Unmanaged:
                case NodeStatus.Unplugged:
                case NodeStatus.Unreachable:
                    status = operStatus;
                    break;
                // Any operational value not listed above, Testing among them, is shown as Warning.
                default:
                    status = NodeStatus.Warning;
                    break;
            }

            return status;
        }

        /// <summary>
        /// Note the argument order: operStatus comes first, and adminStatus stays a raw int that is
        /// matched against IfAdminStatus codes.
        /// </summary>
        public static int CalculateAdminStatusFromInt(int operStatus, int adminStatus)
        {
            return (int)CalculateAdminStatus((NodeStatus)operStatus, adminStatus);
        }

        public static NodeStatus CalculateAdminStatus(NodeStatus operStatus, int adminStatus)
        {
            NodeStatus status;

            // Up and Unreachable operational states pass through unchanged, so the admin code
            // decides the result only in the other cases.
            switch (operStatus)
            {
                case NodeStatus.Up:
                case NodeStatus.Unreachable:
                status = operStatus;
                break;

                default:
                switch (adminStatus)
                {
                    case (int)IfAdminStatus.Up:
                    status = NodeStatus.Up;
                    break;
                    case (int)IfAdminStatus.Down:
                    status = NodeStatus.Shutdown;
                    break;
                    case (int)IfAdminStatus.Testing:
                    status = NodeStatus.Testing;
                    break;
                    // Admin codes other than Up, Down and Testing give Unknown.
                    default:
                    status = NodeStatus.Unknown;
                    break;
                }
                break;
            }

            return status;
        }

        /// <summary>
        /// Returns 0 when no parent status is given; otherwise Enum.Parse needs a NodeStatus name
        /// in matching case, or a numeric string, and throws ArgumentException for anything else.
        /// </summary>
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

            // Here operStatus is compared against IfOperStatus codes, not NodeStatus values.
            switch (operStatus)
            {
                case (int)IfOperStatus.Up:
                case (int)IfOperStatus.Dormant:
                    status = NodeStatus.Up;
                    break;
                case (int)IfOperStatus.Down:
                case (int)IfOperStatus.LowerLayerDown:
                    // Down links on unpluggable interfaces read as Unplugged rather than Down.
                    status = unpluggable ? NodeStatus.Unplugged : NodeStatus.Down;
                    break;
                case (int)IfOperStatus.Testing:
                    status = NodeStatus.Testing;
                    break;
                default:
                    status = NodeStatus.Unknown;
                    break;
            }

            // A Down or Unreachable parent overrides every case above; for example, oper Up under
            // a Down parent gives Unreachable.
            if (parentStatus == NodeStatus.Down || parentStatus == NodeStatus.Unreachable)
                status = NodeStatus.Unreachable;
            
            return status;
        }

        /// <summary>
        /// For example, the value of NodeStatus.Up gives "Up.gif", while a number with no enum name
        /// gives its digits followed by ".gif".
        /// </summary>
        public static string GetStatusLED(int status)
        {
            return ((NodeStatus)status).ToString()+".gif";
        }
    }
}
