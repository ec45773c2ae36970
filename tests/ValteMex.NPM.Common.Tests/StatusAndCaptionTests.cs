/*
 * Checks how StatusHelper turns administrative and operational interface states, plus the parent
 * node's status, into a NodeStatus. It also checks how InterfaceHelper maps statuses to
 * severities, converts NsIfStatus values and builds captions and full names. The first test chains
 * the steps: the operational status derived from the parent's status string feeds the interface
 * status, which then picks the LED image and the severity. Each theory row pins one input and
 * output pair, so every expected value is a rule a change must keep.
 */
using System;
using ValteMex.NPM.Common.Enums;
using ValteMex.NPM.Common.Helpers;
using ValteMex.Orion.Collector.Plugins;
using Xunit;

namespace ValteMex.NPM.Common.Tests
{
    public class StatusAndCaptionTests
    {
        [Fact]
        public void AnInterfacesStatusComesFromItsAdminAndOperStatus()
        {
            // With the parent reported as "Up", the Down operational value passes through
            // unchanged.
            int operStatus = StatusHelper.CalculateOperStatusFromString(false, (int)IfOperStatus.Down, "Up");
            // Admin Up combined with oper Down yields Down, which maps to "Down.gif" and to the
            // Down severity.
            int status = StatusHelper.CalculateInterfaceStatusFromInt((int)NodeStatus.Up, operStatus);

            Assert.Equal(NodeStatus.Down, (NodeStatus)status);
            Assert.Equal("Down.gif", StatusHelper.GetStatusLED(status));
            Assert.Equal(InterfaceHelper.SeverityValue.Down, InterfaceHelper.InterfaceStatusIntToSeverity(status));
        }

        /// <summary>
        /// Dormant counts as Up, LowerLayerDown as Down and Testing as Warning; Unplugged and
        /// Unreachable pass through, and an admin Shutdown outranks an oper Down.
        /// </summary>
        [Theory]
        [InlineData(NodeStatus.Up, NodeStatus.Up, NodeStatus.Up)]
        [InlineData(NodeStatus.Up, NodeStatus.Dormant, NodeStatus.Up)]
        [InlineData(NodeStatus.Up, NodeStatus.LowerLayerDown, NodeStatus.Down)]
        [InlineData(NodeStatus.Shutdown, NodeStatus.Down, NodeStatus.Shutdown)]
        [InlineData(NodeStatus.Up, NodeStatus.Unplugged, NodeStatus.Unplugged)]
        [InlineData(NodeStatus.Up, NodeStatus.Unreachable, NodeStatus.Unreachable)]
        [InlineData(NodeStatus.Up, NodeStatus.Testing, NodeStatus.Warning)]
        public void InterfaceStatus(NodeStatus admin, NodeStatus oper, NodeStatus expected)
        {
            Assert.Equal(expected, StatusHelper.CalculateInterfaceStatus(admin, oper));
        }

        /// <summary>
        /// When oper is Up or Unreachable it is returned whatever the admin number; when oper is
        /// Down the admin number decides: 1 gives Up, 2 Shutdown, 3 Testing and an unlisted 9
        /// Unknown.
        /// </summary>
        [Theory]
        [InlineData(NodeStatus.Up, 2, NodeStatus.Up)]
        [InlineData(NodeStatus.Unreachable, 1, NodeStatus.Unreachable)]
        [InlineData(NodeStatus.Down, 1, NodeStatus.Up)]
        [InlineData(NodeStatus.Down, 2, NodeStatus.Shutdown)]
        [InlineData(NodeStatus.Down, 3, NodeStatus.Testing)]
        [InlineData(NodeStatus.Down, 9, NodeStatus.Unknown)]
        public void AdminStatus(NodeStatus oper, int admin, NodeStatus expected)
        {
            Assert.Equal(expected, (NodeStatus)StatusHelper.CalculateAdminStatusFromInt((int)oper, admin));
        }

        /// <summary>
        /// With the parent Up, 5 gives Up, 7 Down, 3 Testing and 6 Unknown; 2 gives Unplugged when
        /// the interface is marked unpluggable.
        /// </summary>
        [Theory]
        [InlineData(false, 5, NodeStatus.Up)]
        [InlineData(false, 7, NodeStatus.Down)]
        [InlineData(true, 2, NodeStatus.Unplugged)]
        [InlineData(false, 3, NodeStatus.Testing)]
        [InlineData(false, 6, NodeStatus.Unknown)]
        public void OperStatus(bool unpluggable, int oper, NodeStatus expected)
        {
            Assert.Equal(expected, StatusHelper.CalculateOperStatus(unpluggable, oper, NodeStatus.Up));
        }

        [Fact]
        public void OperStatusNeedsItsParentsStatus()
        {
            // An empty parent string yields 0, while a string that names no status raises exactly
            // ArgumentException.
            Assert.Equal(0, StatusHelper.CalculateOperStatusFromString(false, 1, ""));
            Assert.Throws<ArgumentException>(() => StatusHelper.CalculateOperStatusFromString(false, 1, "Sideways"));

            // an interface that reports up on a node that is down cannot be reached
            Assert.Equal((int)NodeStatus.Unreachable, StatusHelper.CalculateOperStatusFromString(false, 1, "Down"));
            // A parent that is Unreachable makes the interface Unreachable as well.
            Assert.Equal(NodeStatus.Unreachable, StatusHelper.CalculateOperStatus(false, 2, NodeStatus.Unreachable));
        }

        [Fact]
        public void SeverityAndNetScreenStatus()
        {
            // Down weighs 1000, Warning and Unknown weigh 1, and Up weighs 0.
            Assert.Equal(1000, InterfaceHelper.InterfaceStatusToSeverity(NodeStatus.Down));
            Assert.Equal(1, InterfaceHelper.InterfaceStatusToSeverity(NodeStatus.Warning));
            Assert.Equal(1, InterfaceHelper.InterfaceStatusToSeverity(NodeStatus.Unknown));
            Assert.Equal(0, InterfaceHelper.InterfaceStatusToSeverity(NodeStatus.Up));

            Assert.Equal(IfOperStatus.Up, InterfaceHelper.NetscreenStatusToIfOperStatus(NsIfStatus.Up));
            // Ready counts as Down, not Up.
            Assert.Equal(IfOperStatus.Down, InterfaceHelper.NetscreenStatusToIfOperStatus(NsIfStatus.Ready));
            Assert.Equal(IfOperStatus.Down, InterfaceHelper.NetscreenStatusToIfOperStatus(NsIfStatus.Inactive));
            // A value outside the enum's named members maps to Unknown instead of throwing.
            Assert.Equal(IfOperStatus.Unknown, InterfaceHelper.NetscreenStatusToIfOperStatus((NsIfStatus)9));
        }

        [Fact]
        public void AnInterfacesFullNameIsItsNodeAndCaption()
        {
            // Here the caption uses the full name, not ifName, and appends the alias after " · ",
            // giving "GigabitEthernet0/1 · uplink".
            string caption = InterfaceHelper.GetCaption("GigabitEthernet0/1", "uplink", "Gi0/1");
            // GetFullName joins node and caption with " - "; a null for either raises
            // ArgumentNullException.
            Assert.Equal("core-sw - GigabitEthernet0/1 · uplink", InterfaceHelper.GetFullName("core-sw", caption));
            Assert.Throws<ArgumentNullException>(() => InterfaceHelper.GetFullName(null, caption));
            Assert.Throws<ArgumentNullException>(() => InterfaceHelper.GetFullName("core-sw", null));
        }

        /// <summary>
        /// Traced rows: an alias follows " · " after the chosen name, and an empty alias puts the
        /// name there instead, as in "1/2 · Ethernet1/2". A differing ifName without an alias joins
        /// with " - ". Name "Gi 0/1" with ifName "Gi0-/1" gives the name alone, and a null name or
        /// ifName leaves only the other.
        /// </summary>
        [Theory]
        [InlineData("Ethernet1/2", "to-core", "1/2", "1/2 · to-core")]
        [InlineData("Ethernet1/2", "", "1/2", "1/2 · Ethernet1/2")]
        [InlineData("", "to-core", "", "to-core")]
        [InlineData("eth0", null, "Ethernet0", "eth0 - Ethernet0")]
        [InlineData("Gi 0/1", null, "Gi0-/1", "Gi 0/1")]
        [InlineData("eth0", null, "eth0", "eth0")]
        [InlineData(null, null, "Ethernet0", "Ethernet0")]
        [InlineData("eth0", null, null, "eth0")]
        public void Caption(string name, string alias, string ifName, string expected)
        {
            // The first row shows ifName "1/2" in place of the name, unlike the GigabitEthernet0/1
            // case above, so a change to how the name is chosen must keep both passing.
            Assert.Equal(expected, InterfaceHelper.GetCaption(name, alias, ifName));
        }
    }
}
