/*
 * Tests discovery models. DiscoveredInterface's poller list survives DataContract serialization
 * and copying, and its Icon and SelectionTag follow its operational and admin status. Interfaces
 * and pollers match their parents by node ID and interface index, and EnergyWiseEntityScratch
 * builds an entity from a data reader row. Gi01 is the sample interface, on node 5 with index 3.
 */
using System;
using System.Data;
using ValteMex.NPM.Common.Enums;
using ValteMex.NPM.Common.Models;
using ValteMex.NPM.Common.Models.Discovery;
using ValteMex.Orion.Core.Models.DiscoveredObjects;
using Xunit;

namespace ValteMex.NPM.Common.Tests
{
    public class DiscoveryTests
    {
        private static DiscoveredInterface Gi01()
        {
            return new DiscoveredInterface
            {
                DiscoveredNodeID = 5, InterfaceIndex = 3, InterfaceSubType = 0,
                InterfaceName = "GigabitEthernet0/1", InterfaceAlias = "uplink", IfName = "Gi0/1",
                OperStatus = (int)IfOperStatus.Up, AdminStatus = (int)IfAdminStatus.Up,
            };
        }

        [Fact]
        public void ADiscoveredInterfaceKeepsItsPollersAcrossTheWire()
        {
            DiscoveredInterface iface = Gi01();
            iface.Pollers.Add(DiscoveredTrafficPoller.PollerIdentifier);
            iface.Pollers.Add(DiscoveredErrorsPoller.PollerIdentifier);

            // RoundTrip from ModelTests writes and reads the object with DataContractSerializer.
            DiscoveredInterface back = ModelTests.RoundTrip(iface);

            Assert.Equal(new[] { "I.StatisticsTraffic", "I.StatisticsErrors" }, back.Pollers);
            // DisplayName joins the interface name and alias with " · ".
            Assert.Equal("GigabitEthernet0/1 · uplink", back.DisplayName);
            // A fresh interface comes back with an empty, non-null poller list.
            Assert.Empty(ModelTests.RoundTrip(new DiscoveredInterface()).Pollers);
        }

        [Fact]
        public void ACopyHasItsOwnPollers()
        {
            DiscoveredInterface iface = Gi01();
            iface.Pollers.Add("I.Status");
            iface.IsSelected = false;

            // The copy constructor gives the copy its own list, so adding to it leaves the source
            // unchanged; IsSelected and DisplayName are carried over.
            var copy = new DiscoveredInterface(iface);
            copy.Pollers.Add("I.Rediscovery");

            Assert.Equal(new[] { "I.Status" }, iface.Pollers);
            Assert.Equal(new[] { "I.Status", "I.Rediscovery" }, copy.Pollers);
            Assert.False(copy.IsSelected);
            Assert.Equal(iface.DisplayName, copy.DisplayName);
        }

        [Theory]
        [InlineData(IfOperStatus.Up, IfAdminStatus.Up, "/Orion/images/StatusIcons/Small-Up.gif", "active")]
        [InlineData(IfOperStatus.Dormant, IfAdminStatus.Up, "/Orion/images/StatusIcons/Small-Up.gif", "")]
        [InlineData(IfOperStatus.Down, IfAdminStatus.Up, "/Orion/images/StatusIcons/Small-Down.gif", "")]
        [InlineData(IfOperStatus.LowerLayerDown, IfAdminStatus.Down, "/Orion/images/StatusIcons/Small-Shutdown.gif", "")]
        [InlineData(IfOperStatus.Testing, IfAdminStatus.Testing, "/Orion/images/StatusIcons/Small-Testing.gif", "")]
        [InlineData(IfOperStatus.NotPresent, IfAdminStatus.Up, "/Orion/images/StatusIcons/Small-Unknown.gif", "")]
        public void TheIconAndSelectionTagFollowTheStatus(IfOperStatus oper, IfAdminStatus admin, string icon, string tag)
        {
            var iface = new DiscoveredInterface { OperStatus = (int)oper, AdminStatus = (int)admin };
            // Only oper Up with admin Up gets the "active" tag; Dormant still shows the Up icon;
            // admin Down shows Shutdown whatever the oper status; NotPresent shows Unknown.
            Assert.Equal(icon, iface.Icon);
            Assert.Equal(tag, iface.SelectionTag);
        }

        [Fact]
        public void InterfacesAndTheirPollersFindTheirParents()
        {
            DiscoveredInterface iface = Gi01();
            var traffic = new DiscoveredTrafficPoller(iface);
            var errors = new DiscoveredErrorsPoller(iface);
            DiscoveredInterface other = Gi01();
            other.InterfaceIndex = 4;

            // An interface is a child of the node whose NodeID equals its DiscoveredNodeID, and a
            // poller is a child of the interface with its index (other, index 4, fails), never of
            // a node.
            Assert.True(iface.IsChildOf(new DiscoveredNode { NodeID = 5 }));
            Assert.False(iface.IsChildOf(new DiscoveredNode { NodeID = 6 }));
            Assert.True(traffic.IsChildOf(iface));
            Assert.False(traffic.IsChildOf(other));
            Assert.True(errors.IsChildOf(iface));
            Assert.False(errors.IsChildOf(new DiscoveredNode { NodeID = 5 }));
            Assert.Equal("Traffic Statistics", traffic.DisplayName);
            Assert.Equal("Errors and Discards Statistics", errors.DisplayName);
            Assert.Equal("statistic", traffic.SelectionTag);
            Assert.EndsWith("InterfaceErrorCharts.png", errors.Icon);
            // The poller takes InterfaceIndex from its interface and keeps it through
            // serialization.
            Assert.Equal(4, ModelTests.RoundTrip(new DiscoveredErrorsPoller(other)).InterfaceIndex);
        }

        [Fact]
        public void AnEnergyWiseEntityIsReadFromItsRow()
        {
            var table = new DataTable();
            table.Columns.Add("NodeID", typeof(int));
            table.Columns.Add("InterfaceIndex", typeof(int));
            table.Columns.Add("LastUpdate", typeof(DateTime));
            table.Columns.Add("EnergyWiseMaximumEnergyUsageWatts", typeof(double));
            // A column the factory does not read, to show extra columns are tolerated.
            table.Columns.Add("Unrelated", typeof(string));
            table.Rows.Add(5, 3, new DateTime(2026, 12, 10, 8, 0, 0), 15.4, "x");
            // The second row holds nulls to test the defaults read for them.
            table.Rows.Add(6, 4, DBNull.Value, DBNull.Value, null);

            using (IDataReader reader = table.CreateDataReader())
            {
                reader.Read();
                EnergyWiseEntityScratch entity = EnergyWiseEntityScratch.CreateEnergyWiseEntityScratch(reader);
                // InterfaceIndex becomes the entity's ID.
                Assert.Equal(new object[] { 5, 3, new DateTime(2026, 12, 10, 8, 0, 0), 15.4 },
                    new object[] { entity.NodeID, entity.ID, entity.LastUpdate, entity.MaximumEnergyUsageWatts });

                reader.Read();
                entity = EnergyWiseEntityScratch.CreateEnergyWiseEntityScratch(reader);
                // A null date reads as DateTime.MinValue and a null wattage as 0.
                Assert.Equal(DateTime.MinValue, entity.LastUpdate);
                Assert.Equal(0, entity.MaximumEnergyUsageWatts);
            }
        }
    }
}
