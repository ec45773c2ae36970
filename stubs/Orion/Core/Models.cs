// Stand-in for Orion Core's models (ValteMex.Orion.Core.Common.Models), which the Orion platform
// supplies to NPM: only the types and members that NPM's common library uses, as plain data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using ValteMex.JobEngine.Security;

namespace ValteMex.Orion.Core.Common.Models
{
    public interface IGetIdentifier<K>
    {
        K ID { get; }
    }

    /// <summary>Objects kept by their identifier; enumerates the objects.</summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.valtemex.com/2008/Orion")]
    public class Collection<K, V> : IEnumerable<V> where V : class, IGetIdentifier<K>
    {
        [DataMember(Name = "Values")]
        protected Dictionary<K, V> _values = new Dictionary<K, V>();

        public void Add(K key, V value)
        {
            _values.Add(key, value);
        }

        public IEnumerator<V> GetEnumerator()
        {
            return _values.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [Serializable]
    [DataContract(Namespace = "http://schemas.valtemex.com/2008/Orion")]
    public class Interfaces : Collection<int, Interface> { }

    [Serializable]
    [DataContract(Namespace = "http://schemas.valtemex.com/2008/Orion")]
    public class Volumes : Collection<int, Volume> { }

    [Serializable]
    [DataContract(Namespace = "http://schemas.valtemex.com/2008/Orion")]
    public class CustomPollers : Collection<Guid, CustomPoller> { }

    [Serializable]
    public class CustomPoller : IGetIdentifier<Guid>
    {
        public Guid ID { get; set; }
        public string UniqueName { get; set; }
        public string OID { get; set; }
    }

    // Named by the Business Layer's contract only.
    [Serializable] public class CustomPollerAssignment { }
    [Serializable] public class CustomPollerAssignments { }
    [Serializable] public class CustomPollerEnums { }
    [Serializable] public class WebResources { }
    [Serializable] public class Pollers { }
    [Serializable] public class PollerAssignment { }

    /// <summary>Marks a property shown in the Orion UI under a caption.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NetworkObjectDisplayAttribute : Attribute
    {
        public string Caption { get; set; }
    }

    public enum SNMPVersion { None = 0, SNMP1 = 1, SNMP2c = 2, SNMP3 = 3 }
    public enum NodeSubType { None = 0, SNMP = 1, ICMP = 2 }
    public enum SnmpAuthMethod { MD5, SHA }
    public enum SnmpAuthenticationLevel { NoAuthNoPriv, AuthNoPriv, AuthPriv }
    public enum SnmpPrivMethod { DES, AES }
    public enum SNMPv3AuthType { None, MD5, SHA1 }
    public enum SNMPv3PrivacyType { None, DES56, AES128 }

    [Serializable]
    public class Node : IGetIdentifier<int>
    {
        private IDictionary<string, object> customProperties = new Dictionary<string, object>();
        public IDictionary<string, object> CustomProperties { get { return customProperties; } }
        public SnmpCredentials ReadOnlyCredentials { get; set; }
        public SnmpCredentials ReadWriteCredentials { get; set; }
        public CustomPollers CustomPollers { get; set; } = new CustomPollers();
        public Volumes Volumes { get; set; } = new Volumes();
        public int Id { get; set; }
        public string IpAddress { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public SNMPVersion SNMPVersion { get; set; }
        public string MachineType { get; set; }
        public string DNS { get; set; }
        public string Name { get; set; }
        public string Vendor { get; set; }
        public string SysName { get; set; }
        public int EngineID { get; set; }
        public uint SNMPPort { get; set; }
        public string VendorIcon { get; set; }
        public NodeSubType NodeSubType { get; set; }
        public bool DynamicIP { get; set; }
        public bool SNMPV2Only { get; set; }
        public int PercentMemoryUsed { get; set; }
        public float TotalMemory { get; set; }
        public DateTime NextPoll { get; set; }
        public TimeSpan StatCollection { get; set; }
        public int RediscoveryInterval { get; set; }
        public bool Allow64BitCounters { get; set; }
        public DateTime NextRediscovery { get; set; }
        public short MaxResponseTime { get; set; }
        public short MinResponseTime { get; set; }
        public short AvgResponseTime { get; set; }
        public short ResponseTime { get; set; }
        public float PercentLoss { get; set; }
        public short CPULoad { get; set; }
        public float MemoryUsed { get; set; }
        public TimeSpan PollInterval { get; set; }
        public int Severity { get; set; }
        public string GroupStatus { get; set; }
        public string StatusDescription { get; set; }
        public string Status { get; set; }
        public string IOSImage { get; set; }
        public string IOSVersion { get; set; }
        public string Contact { get; set; }
        public string SysObjectID { get; set; }
        public DateTime UnManageFrom { get; set; }
        public float BufferHgMissToday { get; set; }
        public DateTime UnManageUntil { get; set; }
        public float BufferNoMemThisHour { get; set; }
        public string Caption { get; set; }
        public string ObjectSubType { get; set; }
        public bool UnPluggable { get; set; }
        public bool UnManaged { get; set; }
        public DateTime LastBoot { get; set; }
        public float SystemUpTime { get; set; }
        public float BufferNoMemToday { get; set; }
        public float BufferSmMissThisHour { get; set; }
        public float BufferSmMissToday { get; set; }
        public float BufferMdMissThisHour { get; set; }
        public float BufferMdMissToday { get; set; }
        public float BufferBgMissThisHour { get; set; }
        public float BufferBgMissToday { get; set; }
        public float BufferLgMissThisHour { get; set; }
        public float BufferLgMissToday { get; set; }
        public float BufferHgMissThisHour { get; set; }
        public DateTime BlockUntil { get; set; }
        public DateTime CustomPollerLastStatisticsPoll { get; set; }
        public DateTime CustomPollerLastStatisticsPollSuccess { get; set; }
        public DateTime LastSync { get; set; }
        public string StatusLED { get; set; }
        public Interfaces Interfaces { get; set; } = new Interfaces();

        public int ID { get { return Id; } }

        public Volume GetVolumeByIndex(int index)
        {
            return Volumes.FirstOrDefault(v => v.VolumeIndex == index);
        }

        public Interface GetInterfaceByIndex(int index)
        {
            return Interfaces.FirstOrDefault(i => i.InterfaceIndex == index);
        }
    }

    [Serializable]
    public class Interface : IGetIdentifier<int>
    {
        private IDictionary<string, object> customProperties = new Dictionary<string, object>();
        public IDictionary<string, object> CustomProperties { get { return customProperties; } }
        public CustomPollers CustomPollers { get; set; } = new CustomPollers();
        public int InterfaceID { get; set; }
        public int NodeID { get; set; }
        public string ObjectSubType { get; set; }
        public string InterfaceName { get; set; }
        public int InterfaceIndex { get; set; }
        public int InterfaceType { get; set; }
        public string InterfaceTypeName { get; set; }
        public string InterfaceTypeDescription { get; set; }
        public double InterfaceSpeed { get; set; }
        public int InterfaceMTU { get; set; }
        public DateTime InterfaceLastChange { get; set; }
        public string PhysicalAddress { get; set; }
        public bool UnManaged { get; set; }
        public DateTime UnManageFrom { get; set; }
        public DateTime UnManageUntil { get; set; }
        public short AdminStatus { get; set; }
        public short OperStatus { get; set; }
        public double InBandwidth { get; set; }
        public double OutBandwidth { get; set; }
        public string Caption { get; set; }
        public int PollInterval { get; set; }
        public int RediscoveryInterval { get; set; }
        public string FullName { get; set; }
        public string Status { get; set; }
        public string StatusLED { get; set; }
        public string AdminStatusLED { get; set; }
        public string OperStatusLED { get; set; }
        public string InterfaceIcon { get; set; }
        public float OutBps { get; set; }
        public float InBps { get; set; }
        public float OutPercentUtil { get; set; }
        public float InPercentUtil { get; set; }
        public float OutPps { get; set; }
        public float InPps { get; set; }
        public short InPktSize { get; set; }
        public short OutPktSize { get; set; }
        public float OutUcastPps { get; set; }
        public float OutMcastPps { get; set; }
        public float InUcastPps { get; set; }
        public float InMcastPps { get; set; }
        public float InDiscardsThisHour { get; set; }
        public float InDiscardsToday { get; set; }
        public float InErrorsThisHour { get; set; }
        public float InErrorsToday { get; set; }
        public float OutDiscardsThisHour { get; set; }
        public float OutDiscardsToday { get; set; }
        public float OutErrorsThisHour { get; set; }
        public float OutErrorsToday { get; set; }
        public float MaxInBpsToday { get; set; }
        public DateTime MaxInBpsTime { get; set; }
        public float MaxOutBpsToday { get; set; }
        public DateTime MaxOutBpsTime { get; set; }
        public DateTime NextRediscovery { get; set; }
        public DateTime NextPoll { get; set; }
        public string Counter64 { get; set; }
        public short StatCollection { get; set; }
        public DateTime LastSync { get; set; }
        public string InterfaceAlias { get; set; }
        public string IfName { get; set; }
        public int Severity { get; set; }
        public bool CustomBandwidth { get; set; }
        public bool UnPluggable { get; set; }

        public int ID { get { return InterfaceID; } }
    }

    [Serializable]
    public class Volume : IGetIdentifier<int>
    {
        private IDictionary<string, object> customProperties = new Dictionary<string, object>();
        public IDictionary<string, object> CustomProperties { get { return customProperties; } }
        public int VolumeId { get; set; }
        public CustomPollers CustomPollers { get; set; } = new CustomPollers();
        public int NodeID { get; set; }
        public int VolumeIndex { get; set; }
        public string Caption { get; set; }
        public int PollInterval { get; set; }
        public int StatCollection { get; set; }
        public int RediscoveryInterval { get; set; }
        public string VolumeDescription { get; set; }
        public string VolumeType { get; set; }
        public string VolumeTypeIcon { get; set; }
        public decimal VolumePercentUsed { get; set; }
        public double VolumeSpaceUsed { get; set; }
        public double VolumeSpaceAvailable { get; set; }
        public double VolumeSize { get; set; }
        public bool VolumeResponding { get; set; }
        public int Status { get; set; }
        public string StatusLED { get; set; }
        public int VolumeAllocationFailuresThisHour { get; set; }
        public int VolumeAllocationFailuresToday { get; set; }
        public DateTime NextPoll { get; set; }
        public DateTime NextRediscovery { get; set; }
        public string FullName { get; set; }
        public DateTime LastSync { get; set; }

        public int ID { get { return VolumeId; } }
    }

    [Serializable]
    public class SnmpEntry
    {
        public SNMPVersion Version { get; set; }
        public string UserName { get; set; }
        public string Context { get; set; }
        public bool Selected { get; set; }
        public string Name { get; set; }
        public SnmpAuthenticationLevel AuthLevel { get; set; }
        public string AuthPassword { get; set; }
        public bool AuthIsKey { get; set; }
        public SnmpAuthMethod AuthMethod { get; set; }
        public string PrivPassword { get; set; }
        public bool PrivIsKey { get; set; }
        public SnmpPrivMethod PrivMethod { get; set; }
        public int OrderID { get; set; }
    }

    [Serializable]
    public class SnmpCredentials : CredentialBase
    {
        public string CommunityString { get; set; }
        public string SNMPv3UserName { get; set; }
        public string SnmpV3Context { get; set; }
        public string SNMPv3AuthPassword { get; set; }
        public string SNMPv3PrivacyPassword { get; set; }
        public SNMPv3AuthType SNMPv3AuthType { get; set; }
        public SNMPv3PrivacyType SNMPv3PrivacyType { get; set; }
        public string CredentialName { get; set; }
        public bool SNMPV3AuthKeyIsPwd { get; set; }
        public bool SNMPV3PrivKeyIsPwd { get; set; }

        public override string CredentialType { get { return "SNMP"; } }

        /// <summary>The credentials that an SNMP entry of the discovery settings describes.</summary>
        public static SnmpCredentials CreateSnmpCredentials(SnmpEntry entry)
        {
            bool v3 = entry.Version == SNMPVersion.SNMP3;
            bool auth = v3 && entry.AuthLevel != SnmpAuthenticationLevel.NoAuthNoPriv;
            bool priv = v3 && entry.AuthLevel == SnmpAuthenticationLevel.AuthPriv;
            return new SnmpCredentials
            {
                CredentialName = entry.Name,
                CommunityString = v3 ? null : entry.Name,
                SNMPv3UserName = v3 ? entry.UserName : null,
                SnmpV3Context = v3 ? entry.Context : null,
                SNMPv3AuthType = !auth ? SNMPv3AuthType.None : entry.AuthMethod == SnmpAuthMethod.SHA ? SNMPv3AuthType.SHA1 : SNMPv3AuthType.MD5,
                SNMPv3AuthPassword = auth ? entry.AuthPassword : null,
                SNMPV3AuthKeyIsPwd = !entry.AuthIsKey,
                SNMPv3PrivacyType = !priv ? SNMPv3PrivacyType.None : entry.PrivMethod == SnmpPrivMethod.AES ? SNMPv3PrivacyType.AES128 : SNMPv3PrivacyType.DES56,
                SNMPv3PrivacyPassword = priv ? entry.PrivPassword : null,
                SNMPV3PrivKeyIsPwd = !entry.PrivIsKey,
            };
        }

        public override string ToXmlString()
        {
            var writer = new StringWriter();
            using (var xml = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new DataContractSerializer(typeof(SnmpCredentials)).WriteObject(xml, this);
            return writer.ToString();
        }
    }
}
