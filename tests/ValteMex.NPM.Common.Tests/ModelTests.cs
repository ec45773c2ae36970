/*
 * Tests NPM's model wrappers over Orion Core models, plus shared helpers. Node, Interface, Volume,
 * SnmpEntry and SnmpCredentials convert implicitly to and from their Core types and write straight
 * through to the wrapped Core object, mapping NPM enums to Core ones. Also tested are
 * CustomPollerStatistic's RawStatus, EnumHelper.TryParse, NPM's CustomPropertyMgr reading Core's
 * property definitions, and a DataContract round trip for every contract class in NPMResult's
 * assembly. Xml and RoundTrip serialize with DataContractSerializer and are also used by
 * DiscoveryTests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using ValteMex.NPM.Common.Helpers;
using ValteMex.NPM.Common.Models;
using Xunit;
using Core = ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Serializes with the runtime type, so an object passed through an object-typed argument
        /// keeps its own contract.
        /// </summary>
        internal static string Xml(object graph)
        {
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text))
                new DataContractSerializer(graph.GetType()).WriteObject(writer, graph);
            return text.ToString();
        }

        /// <summary>
        /// Callers pass an object whose runtime type is T, since Xml writes the root element of the
        /// runtime type and ReadObject here expects T's.
        /// </summary>
        internal static T RoundTrip<T>(T graph)
        {
            using (var reader = XmlReader.Create(new StringReader(Xml(graph))))
                return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
        }

        [Fact]
        public void TheNodeWrapperReadsAndWritesItsCoreNode()
        {
            var core = new Core.Node { Id = 5, Caption = "core-sw", SNMPVersion = Core.SNMPVersion.SNMP2c };
            core.Interfaces.Add(7, new Core.Interface { InterfaceID = 7, NodeID = 5, InterfaceIndex = 3, Caption = "Gi0/1" });
            core.Volumes.Add(9, new Core.Volume { VolumeId = 9, NodeID = 5, VolumeIndex = 2, Caption = "C:" });
            // The implicit conversion wraps the Core node; the setters below change that same
            // instance, which the Assert.Same confirms.
            Node node = core;

            Assert.Equal(5, node.ID);
            Assert.Equal(SNMPVersion.SNMP2c, node.SNMPVersion);
            node.SNMPVersion = SNMPVersion.SNMP3;
            node.NodeSubType = NodeSubType.ICMP;
            node.Caption = "edge-sw";
            Assert.Equal(Core.SNMPVersion.SNMP3, core.SNMPVersion);
            Assert.Equal(Core.NodeSubType.ICMP, core.NodeSubType);
            Assert.Equal("edge-sw", core.Caption);
            Assert.Same(core, (Core.Node)node);

            Assert.Equal("Gi0/1", node.GetInterfaceByIndex(3).Caption);
            Assert.Equal("C:", node.GetVolumeByIndex(2).Caption);
            // InterfacesArray lists the Core node's interfaces, read by ID (7) rather than by
            // index.
            Assert.Equal(new[] { 7 }, node.InterfacesArray.Select(i => i.InterfaceID));

            // A null Core node converts to a wrapper that reports ID 0 and no interfaces, not to a
            // null reference.
            node = (Core.Node)null;
            Assert.Equal(0, node.ID);
            Assert.Empty(node.Interfaces);
        }

        [Fact]
        public void NodeInterfacesAreCopiedBothWays()
        {
            var node = new Node();
            var interfaces = new Interfaces();
            interfaces.Add(1, new Interface { InterfaceID = 1, NodeID = 5, Caption = "eth0" });
            interfaces.Add(2, new Interface { InterfaceID = 2, NodeID = 6, Caption = "eth1" });

            // Setting Interfaces copies each entry into the Core node, and reading it back wraps
            // them again, keeping their order.
            node.Interfaces = interfaces;

            Assert.Equal(new[] { "eth0", "eth1" }, ((Core.Node)node).Interfaces.Select(i => i.Caption));
            Assert.Equal(new[] { 1, 2 }, node.Interfaces.Select(i => i.ID));
            // FindByNodeID keeps only entries whose NodeID matches, keyed by interface ID; no
            // match gives an empty result.
            Assert.Equal(new object[] { 1 }, node.Interfaces.FindByNodeID(5).Keys.Cast<object>());
            Assert.Empty(node.Interfaces.FindByNodeID(8));
        }

        [Fact]
        public void TheOtherWrappersReadAndWriteTheirCoreModels()
        {
            var iface = new Interface { InterfaceID = 4, AdminStatus = 2, InPercentUtil = 12.5f };
            Core.Interface coreInterface = iface;
            Assert.Equal(2, coreInterface.AdminStatus);
            Assert.Equal(12.5f, coreInterface.InPercentUtil);
            Assert.Equal(4, new Interface(coreInterface).ID);
            // A wrapper built over null reports ID 0, as does the Volume one below.
            Assert.Equal(0, new Interface(null).ID);

            var volume = new Volume { VolumeId = 3, VolumeSize = 1024 };
            Assert.Equal(1024, ((Core.Volume)volume).VolumeSize);
            Assert.Equal(3, volume.ID);
            Assert.Equal(0, new Volume(null).ID);

            var entry = new SnmpEntry { Version = SNMPVersion.SNMP3, AuthLevel = SnmpAuthenticationLevel.AuthPriv,
                AuthMethod = SnmpAuthMethod.SHA, PrivMethod = SnmpPrivMethod.AES, UserName = "monitor" };
            Core.SnmpEntry coreEntry = entry;
            Assert.Equal(Core.SnmpAuthMethod.SHA, coreEntry.AuthMethod);
            Assert.Equal(SnmpPrivMethod.AES, ((SnmpEntry)coreEntry).PrivMethod);

            // The factory maps SHA to SHA1 and AES to AES128; a later change on the wrapper shows
            // up in the Core credentials.
            SnmpCredentials credentials = SnmpCredentials.CreateSnmpCredentials(entry);
            Assert.Equal("monitor", credentials.SNMPv3UserName);
            Assert.Equal(SNMPv3AuthType.SHA1, credentials.SNMPv3AuthType);
            Assert.Equal(SNMPv3PrivacyType.AES128, credentials.SNMPv3PrivacyType);
            credentials.SNMPv3PrivacyType = SNMPv3PrivacyType.DES56;
            Assert.Equal(Core.SNMPv3PrivacyType.DES56, ((Core.SnmpCredentials)credentials).SNMPv3PrivacyType);
            // Both produce the same XML, so the wrapper adds nothing of its own to it.
            Assert.Equal(((Core.SnmpCredentials)credentials).ToXmlString(), credentials.ToXmlString());
        }

        [Fact]
        public void AStatisticTakesItsRawStatusFromANumericStatus()
        {
            var time = new DateTime(2026, 12, 10);
            Assert.Equal(42.5f, new CustomPollerStatistic(time, "42.5").RawStatus);
            Assert.Null(new CustomPollerStatistic(time, "up").RawStatus);
            // Only finite numbers become RawStatus: "NaN" and "Infinity" parse as floats but are
            // rejected, and text such as "up" gives null.
            Assert.Null(new CustomPollerStatistic(time, "NaN").RawStatus);
            Assert.Null(new CustomPollerStatistic(time, "Infinity").RawStatus);

            // A single rate of 3 fills minimum, average, maximum and RawStatus, and Status is that
            // rate as text.
            var rate = new CustomPollerStatistic(time, 3f, 30f);
            Assert.Equal(new float?[] { 3f, 3f, 3f, 3f }, new[] { rate.MinRate, rate.AvgRate, rate.MaxRate, rate.RawStatus });
            Assert.Equal("3", rate.Status);

            // A NaN rate leaves RawStatus and AvgRate null and keeps the given status text.
            var invalid = new CustomPollerStatistic(time, float.NaN, "n/a");
            Assert.Null(invalid.RawStatus);
            Assert.Null(invalid.AvgRate);
            Assert.Equal("n/a", invalid.Status);
        }

        [Fact]
        public void EnumHelperFallsBackToTheDefaultForAnUndefinedValue()
        {
            // Only an int that names a member maps (2 to LogicError); undefined 99, null, a
            // member's name as a string and a long of 2 all return the default.
            Assert.Equal(NPMResultCode.LogicError, EnumHelper.TryParse(2, NPMResultCode.Ok));
            Assert.Equal(NPMResultCode.Ok, EnumHelper.TryParse(99, NPMResultCode.Ok));
            Assert.Equal(NPMResultCode.Ok, EnumHelper.TryParse(null, NPMResultCode.Ok));
            Assert.Equal(NPMResultCode.Ok, EnumHelper.TryParse("LogicError", NPMResultCode.Ok));
            Assert.Equal(NPMResultCode.Ok, EnumHelper.TryParse(2L, NPMResultCode.Ok));
        }

        [Fact]
        public void CustomPropertiesAreKeptByOrionsPropertyManager()
        {
            // Defined through Core's manager and read through NPM's, so both see one store; Floor
            // has size 4 and Notes size int.MaxValue.
            Orion.Core.Common.CustomPropertyMgr.DefineCustomProp("Interfaces", "Floor", typeof(int), 4);
            Orion.Core.Common.CustomPropertyMgr.DefineCustomProp("Interfaces", "Notes", typeof(string), int.MaxValue);

            CustomPropertyMgr.SetCustomProp("Interfaces", "Floor", 12, "3");

            // The value is stored for row 12 only, so row 13 reads null.
            Assert.Equal("3", CustomPropertyMgr.GetCustomProp("Interfaces", "Floor", 12));
            Assert.Null(CustomPropertyMgr.GetCustomProp("Interfaces", "Floor", 13));
            Assert.True(CustomPropertyMgr.IsCustom("Interfaces", "Floor"));
            Assert.False(CustomPropertyMgr.IsCustom("Interfaces", "Caption"));
            Assert.Equal(typeof(int), CustomPropertyMgr.GetTypeForProp("Interfaces", "Floor"));
            Assert.Equal(4, CustomPropertyMgr.GetCustomPropSize("Interfaces", "Floor"));
            Assert.Equal(new[] { "Floor", "Notes" }, CustomPropertyMgr.GetPropNamesForTable("Interfaces", true));
            // Called with true the list holds both properties, while this call leaves out Notes.
            Assert.Equal(new[] { "Floor" }, CustomPropertyMgr.GetPropNamesForTableClean("Interfaces"));
            Assert.Equal(2.5, CustomPropertyMgr.ChangeType("2.5", typeof(double)));
        }

        [Fact]
        public void EveryDataContractSerializesBothWays()
        {
            // Every concrete, non-generic class that declares [DataContract] itself; each needs a
            // public parameterless constructor, or Activator.CreateInstance throws.
            var contracts = typeof(NPMResult).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract
                && !t.ContainsGenericParameters && t.IsDefined(typeof(DataContractAttribute), false));

            foreach (Type type in contracts)
            {
                object graph = Activator.CreateInstance(type);
                // an enum of NPM's contracts that has no member 0 is given its first member
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (field.FieldType.IsEnum && !Enum.IsDefined(field.FieldType, 0))
                        field.SetValue(graph, Enum.GetValues(field.FieldType).GetValue(0));

                // The enum adjustment above matters because DataContractSerializer refuses to
                // write an enum value that names no member.
                object back = new DataContractSerializer(type).ReadObject(XmlReader.Create(new StringReader(Xml(graph))));

                Assert.IsType(type, back);
                // Equal XML before and after shows every data member survived the trip, not just
                // the type.
                Assert.Equal(Xml(graph), Xml(back));
            }
        }

        [Fact]
        public void NestedCoreDataAndCollectionsCrossTheWire()
        {
            // Covers nested credentials, the Interfaces collection, the OidEnums dictionary and
            // NPMResult's error list in one pass.
            var node = new Node { Caption = "core-sw", SNMPVersion = SNMPVersion.SNMP3, ReadOnlyCredentials = new SnmpCredentials { CommunityString = "public" } };
            var interfaces = new Interfaces();
            interfaces.Add(7, new Interface { InterfaceID = 7, Caption = "Gi0/1" });
            node.Interfaces = interfaces;
            var oid = new Oid { Id = "1.3.6.1.2.1.2.2.1.8", VariableType = OidVariableType.Enumeration, Enums = new OidEnums() };
            oid.Enums.Add("1", new OidEnum { Name = "up", Value = "1" });
            var result = new NPMResult();
            result.AddError(NPMResultCode.LogicError, NPMCommonErrorCode.InvalidNodeID, 5);

            Node nodeBack = RoundTrip(node);
            Assert.Equal(SNMPVersion.SNMP3, nodeBack.SNMPVersion);
            Assert.Equal("public", nodeBack.ReadOnlyCredentials.CommunityString);
            Assert.Equal("Gi0/1", nodeBack.Interfaces.Single().Caption);
            Assert.Equal("up", RoundTrip(oid).Enums.Single().Name);
            Assert.Equal(OidVariableType.Enumeration, RoundTrip(oid).VariableType);
            // The error message is built from the error code and its argument 5, and survives
            // serialization.
            Assert.Equal("Invalid node ID: 5", RoundTrip(result).Errors.Single().message);
        }
    }
}
