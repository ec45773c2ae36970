/*
 * Wraps a core Orion node and exposes its data under this namespace's type names. Nearly every
 * property reads and writes straight through to the one wrapped instance, so a Node and the core
 * node it was built from or converted to share their state. Only the wrapped core node is a data
 * member, so serialization carries that object alone. Interfaces are rebuilt into a new collection
 * on each read, while custom properties, custom pollers and volumes are passed out as the core
 * node's own values. The VMware members return fixed values and ignore writes.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Collections.Generic;
using ValteMex.NPM.Common;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
	/// <summary>
	/// Class describing a node
	/// </summary>
    [DataContract(Name = "Node", Namespace = "http://schemas.valtemex.com/2008/NPM")] 
    [Serializable]
	[Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.Node instead")]
	public class Node : IGetIdentifier<int>
    {
        /// <summary>
        /// The single wrapped core node that every delegating member below uses; both constructors
        /// leave it non-null. Order = 1 fixes its position within the contract.
        /// </summary>
        [DataMember(Name = "CoreNode", Order = 1)]
        private ValteMex.Orion.Core.Common.Models.Node _node;

        /// <summary>
        /// Starts from an empty core node, so every delegating member works on a new Node.
        /// </summary>
        public Node()
        {
            _node = new ValteMex.Orion.Core.Common.Models.Node();
        }

        /// <summary>
        /// Runs the parameterless constructor first, so a null argument leaves the new empty core
        /// node in place rather than a null reference. A non-null argument is stored by reference
        /// and not copied, so later changes made through either object are seen by both.
        /// </summary>
        public Node(ValteMex.Orion.Core.Common.Models.Node coreNode) : this()
        {
            if (coreNode != null)
            {
                _node = coreNode;
            }
        }

        /// <summary>
        /// Because it goes through the constructor above, converting a null core node gives a Node
        /// around a new empty core node, not null.
        /// </summary>
        public static implicit operator Node(ValteMex.Orion.Core.Common.Models.Node coreNode)
        {
            return new Node(coreNode);
        }

        public static implicit operator ValteMex.Orion.Core.Common.Models.Node(Node npmNode)
        {
            // Returns the wrapped instance itself, so converting a Node to the core type and back
            // gives a new wrapper around the same core node.
            return npmNode._node;
        }

        /// <summary>
        /// The VMware members are not backed by the core node. Their getters return fixed values
        /// (empty string, Guid.Empty, -1, Unknown, false, 0), and where a setter exists it discards
        /// the value, so a write followed by a read still returns the fixed value.
        /// </summary>
        public string VMwareProductName
        {
            get { return String.Empty; }
            set { }
        }

        public string VMwareProductVersion
        {
            get { return String.Empty; }
            set { }
        }

        public Guid VMwarePollingJobID
        {
            get { return Guid.Empty; }
            set { }
        }

        public long VMwareServiceURIID
        {
            get { return -1L; }
            set { }
        }

        public long VMwareCredentialID
        {
            get { return -1L; }
            set { }
        }

        public VMwareHostStatus VMwareHostStatus
        {
            get { return VMwareHostStatus.Unknown; }
            set { }
        }

        public bool IsVMware
        {
            // Read-only and always false, in line with the fixed VMware values around it.
            get { return false; }   
        }

        public int VirtualMachinesCount
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Returns the core node's own dictionary, so entries added or changed through it land
        /// directly on the wrapped node.
        /// </summary>
        public IDictionary<string, object> CustomProperties
        {
            get { return _node.CustomProperties; }
        }

        /// <summary>
        /// Credentials are cast between the core SnmpCredentials type and this namespace's
        /// SnmpCredentials in both directions; the setter stores the cast value on the core node.
        /// </summary>
        public SnmpCredentials ReadOnlyCredentials
        {
            get { return (SnmpCredentials)_node.ReadOnlyCredentials; }
            set { _node.ReadOnlyCredentials = (ValteMex.Orion.Core.Common.Models.SnmpCredentials) value; }
        }

        public SnmpCredentials ReadWriteCredentials
        {
            get { return (SnmpCredentials)_node.ReadWriteCredentials; }
            set { _node.ReadWriteCredentials = (ValteMex.Orion.Core.Common.Models.SnmpCredentials)value; }
        }

        /// <summary>
        /// Each read builds a new Interfaces collection and adds a new wrapper for every core
        /// interface under its InterfaceID. Adding to or removing from the returned collection
        /// therefore does not change the node; assign the collection back through the setter for
        /// that.
        /// </summary>
        public Interfaces Interfaces
        {
            get
            {
                Interfaces interfaces = new Interfaces();

                foreach (ValteMex.Orion.Core.Common.Models.Interface iface in _node.Interfaces)
                {
                    interfaces.Add(iface.InterfaceID, new Interface(iface));
                }

                return interfaces;
            }

            set
            {
                // Replaces the core node's interface collection with a new one before filling it,
                // so any interface not in the assigned value is dropped from the node.
                _node.Interfaces = new ValteMex.Orion.Core.Common.Models.Interfaces();

                foreach (Interface iface in value)
                {
                    // Each interface is added under its own InterfaceID, the same key the getter
                    // uses.
                    _node.Interfaces.Add(iface.InterfaceID, iface);
                }
            }
        }

        /// <summary>
        /// Gives a read-only snapshot array in the core collection's enumeration order. Each core
        /// interface is converted to the local Interface type as it is added to the list.
        /// </summary>
        public Interface[] InterfacesArray
        {
            get
            {
                List<Interface> interfaces = new List<Interface>();
                foreach (ValteMex.Orion.Core.Common.Models.Interface iface in _node.Interfaces)
                {
                    interfaces.Add(iface);
                }
                return interfaces.ToArray();
            }
        }
        
        /// <summary>
        /// CustomPollers and Volumes pass the core node's values through unchanged in both
        /// directions, unlike Interfaces, which is rebuilt on every read.
        /// </summary>
        public CustomPollers CustomPollers
        {
            get { return _node.CustomPollers; }
            set { _node.CustomPollers = value; }
        }
        public ValteMex.Orion.Core.Common.Models.Volumes Volumes
        {
            get { return _node.Volumes; }
            set { _node.Volumes = value; }
        }

        #region NodeProperties
        /// <summary>
        /// Read-write and mapped to the core Id member, while the read-only ID at the end maps to
        /// the core ID member.
        /// </summary>
        public int Id
        {
            get { return _node.Id; }
            set { _node.Id = value; }
        }
        /// <summary>
        /// From here on, each property passes straight through to the member of the same name on
        /// the wrapped core node. The NetworkObjectDisplay Caption strings are attribute metadata
        /// and play no part in the get and set logic.
        /// </summary>
        [NetworkObjectDisplay(Caption = "IP Address")]
        public string IpAddress
        {
            get { return _node.IpAddress; }
            set { _node.IpAddress = value; }
        }
        [NetworkObjectDisplay(Caption = "Description")]
        public string Description
        {
            get { return _node.Description; }
            set { _node.Description = value; }
        }
        [NetworkObjectDisplay(Caption = "Location")]
        public string Location
        {
            get { return _node.Location; }
            set { _node.Location = value; }
        }
        [NetworkObjectDisplay(Caption = "SNMP Version")]
        public SNMPVersion SNMPVersion
        {
            // Converted by cast in both directions between this namespace's SNMPVersion and the
            // core SNMPVersion.
            get { return (SNMPVersion)_node.SNMPVersion; }
            set { _node.SNMPVersion = (ValteMex.Orion.Core.Common.Models.SNMPVersion)value; }
        }
        [NetworkObjectDisplay(Caption = "Machine Type")]
        public string MachineType
        {
            get { return _node.MachineType; }
            set { _node.MachineType = value; }
        }
        [NetworkObjectDisplay(Caption = "DNS")]
        public string DNS
        {
            get { return _node.DNS; }
            set { _node.DNS = value; }
        }
        [NetworkObjectDisplay(Caption = "Name")]
        public string Name
        {
            get { return _node.Name; }
            set { _node.Name = value; }
        }
        [NetworkObjectDisplay(Caption = "Vendor")]
        public string Vendor
        {
            get { return _node.Vendor; }
            set { _node.Vendor = value; }
        }
        [NetworkObjectDisplay(Caption = "SysName")]
        public string SysName
        {
            get { return _node.SysName; }
            set { _node.SysName = value; }
        }
        [NetworkObjectDisplay(Caption = "Engine ID")]
        public int EngineID
        {
            get { return _node.EngineID; }
            set { _node.EngineID = value; }
        }
        [NetworkObjectDisplay(Caption = "SNMPPort")]
        public uint SNMPPort
        {
            get { return _node.SNMPPort; }
            set { _node.SNMPPort = value; }
        }
        public string VendorIcon
        {
            get { return _node.VendorIcon; }
            set { _node.VendorIcon = value; }
        }
        public NodeSubType NodeSubType
        {
            // Converted by cast in both directions between this namespace's NodeSubType and the
            // core NodeSubType, the same way as SNMPVersion.
            get { return (NodeSubType)_node.NodeSubType; }
            set { _node.NodeSubType = (ValteMex.Orion.Core.Common.Models.NodeSubType)value; }
        }
        [NetworkObjectDisplay(Caption = "DynamicIP")]
        public bool DynamicIP
        {
            get { return _node.DynamicIP; }
            set { _node.DynamicIP = value; }
        }
        [NetworkObjectDisplay(Caption = "SNMPV2Only")]
        public bool SNMPV2Only
        {
            get { return _node.SNMPV2Only; }
            set { _node.SNMPV2Only = value; }
        }
        /// <summary>
        /// PercentMemoryUsed, TotalMemory and MemoryUsed are separate core members; nothing here
        /// derives one from the others.
        /// </summary>
        [NetworkObjectDisplay(Caption = "Percent Memory Used")]
        public int PercentMemoryUsed
        {
            get { return _node.PercentMemoryUsed; }
            set { _node.PercentMemoryUsed = value; }
        }
        [NetworkObjectDisplay(Caption = "Total Memory")]
        public float TotalMemory
        {
            get { return _node.TotalMemory; }
            set { _node.TotalMemory = value; }
        }
        [NetworkObjectDisplay(Caption = "Next Poll")]
        public DateTime NextPoll
        {
            get { return _node.NextPoll; }
            set { _node.NextPoll = value; }
        }
        [NetworkObjectDisplay(Caption = "Stat Collection")]
        public TimeSpan StatCollection
        {
            get { return _node.StatCollection; }
            set { _node.StatCollection = value; }
        }
        [NetworkObjectDisplay(Caption = "Rediscovery Interval")]
        public int RediscoveryInterval
        {
            get { return _node.RediscoveryInterval; }
            set { _node.RediscoveryInterval = value; }
        }
        
        [NetworkObjectDisplay(Caption = "Allow 64Bit Counters")]
        public bool Allow64BitCounters
        {
            get { return _node.Allow64BitCounters; }
            set { _node.Allow64BitCounters = value; }
        }

        #region Below is moved from Engines. Why need to maintain in total 3 copies of essentially one data?
        /// <summary>
        /// The members in this nested region follow the same pass-through pattern, covering
        /// response times, loss, load, status text, unmanage window and buffer miss counters.
        /// </summary>
        [NetworkObjectDisplay(Caption = "Next Rediscovery")]
        public DateTime NextRediscovery
        {
            get { return _node.NextRediscovery; }
            set { _node.NextRediscovery = value; }
        }
        [NetworkObjectDisplay(Caption = "Max Response Time")]
        public short MaxResponseTime
        {
            get { return _node.MaxResponseTime; }
            set { _node.MaxResponseTime = value; }
        }
        [NetworkObjectDisplay(Caption = "Min Response Time")]
        public short MinResponseTime
        {
            get { return _node.MinResponseTime; }
            set { _node.MinResponseTime = value; }
        }
        [NetworkObjectDisplay(Caption = "Avg Response Time")]
        public short AvgResponseTime
        {
            get { return _node.AvgResponseTime; }
            set { _node.AvgResponseTime = value; }
        }
        [NetworkObjectDisplay(Caption = "Response Time")]
        public short ResponseTime
        {
            get { return _node.ResponseTime; }
            set { _node.ResponseTime = value; }
        }
        [NetworkObjectDisplay(Caption = "Percent Loss")]
        public float PercentLoss
        {
            get { return _node.PercentLoss; }
            set { _node.PercentLoss = value; }
        }
        [NetworkObjectDisplay(Caption = "CPU Load")]
        public short CPULoad
        {
            get { return _node.CPULoad; }
            set { _node.CPULoad = value; }
        }
        [NetworkObjectDisplay(Caption = "Memory Used")]
        public float MemoryUsed
        {
            get { return _node.MemoryUsed; }
            set { _node.MemoryUsed = value; }
        }
        [NetworkObjectDisplay(Caption = "Poll Interval")]
        public TimeSpan PollInterval
        {
            get { return _node.PollInterval; }
            set { _node.PollInterval = value; }
        }
        [NetworkObjectDisplay(Caption = "Severity")]
        public int Severity
        {
            get { return _node.Severity; }
            set { _node.Severity = value; }
        }
        [NetworkObjectDisplay(Caption = "Group Status")]
        public string GroupStatus
        {
            get { return _node.GroupStatus; }
            set { _node.GroupStatus = value; }
        }
        [NetworkObjectDisplay(Caption = "Status Description")]
        public string StatusDescription
        {
            get { return _node.StatusDescription; }
            set { _node.StatusDescription = value; }
        }
        [NetworkObjectDisplay(Caption = "Status")]
        public string Status
        {
            get { return _node.Status; }
            set { _node.Status = value; }
        }
        [NetworkObjectDisplay(Caption = "IOS Image")]
        public string IOSImage
        {
            get { return _node.IOSImage; }
            set { _node.IOSImage = value; }
        }
        [NetworkObjectDisplay(Caption = "IOS Version")]
        public string IOSVersion
        {
            get { return _node.IOSVersion; }
            set { _node.IOSVersion = value; }
        }
        [NetworkObjectDisplay(Caption = "Contact")]
        public string Contact
        {
            get { return _node.Contact; }
            set { _node.Contact = value; }
        }
        [NetworkObjectDisplay(Caption = "SysObjectID")]
        public string SysObjectID
        {
            get { return _node.SysObjectID; }
            set { _node.SysObjectID = value; }
        }
        /// <summary>
        /// UnManageFrom, UnManageUntil and UnManaged are stored independently; nothing here checks
        /// that From comes before Until or links either date to the UnManaged flag.
        /// </summary>
        [NetworkObjectDisplay(Caption = "UnManage From")]
        public DateTime UnManageFrom
        {
            get { return _node.UnManageFrom; }
            set { _node.UnManageFrom = value; }
        }
        public float BufferHgMissToday
        {
            get { return _node.BufferHgMissToday; }
            set { _node.BufferHgMissToday = value; }
        }
        [NetworkObjectDisplay(Caption = "UnManage Until")]
        public DateTime UnManageUntil
        {
            get { return _node.UnManageUntil; }
            set { _node.UnManageUntil = value; }
        }
        public float BufferNoMemThisHour
        {
            get { return _node.BufferNoMemThisHour; }
            set { _node.BufferNoMemThisHour = value; }
        }
        [NetworkObjectDisplay(Caption = "Caption")]
        public string Caption
        {
            get { return _node.Caption; }
            set { _node.Caption = value; }
        }
        [NetworkObjectDisplay(Caption = "ObjectSubType")]
        public string ObjectSubType
        {
            get { return _node.ObjectSubType; }
            set { _node.ObjectSubType = value; }
        }
        [NetworkObjectDisplay(Caption = "UnPluggable")]
        public bool UnPluggable
        {
            get { return _node.UnPluggable; }
            set { _node.UnPluggable = value; }
        }
        [NetworkObjectDisplay(Caption = "UnManaged")]
        public bool UnManaged
        {
            get { return _node.UnManaged; }
            set { _node.UnManaged = value; }
        }
        [NetworkObjectDisplay(Caption = "Last Boot")]
        public DateTime LastBoot
        {
            get { return _node.LastBoot; }
            set { _node.LastBoot = value; }
        }
        [NetworkObjectDisplay(Caption = "SystemUp Time")]
        public float SystemUpTime
        {
            get { return _node.SystemUpTime; }
            set { _node.SystemUpTime = value; }
        }
        /// <summary>
        /// The buffer miss counters come in pairs for this hour and today, and each is its own core
        /// member with no totals computed here.
        /// </summary>
        [NetworkObjectDisplay(Caption = "Buffer no Memory Today")]
        public float BufferNoMemToday
        {
            get { return _node.BufferNoMemToday; }
            set { _node.BufferNoMemToday = value; }
        }
        [NetworkObjectDisplay(Caption = "Buffer Sm Miss This Hour")]
        public float BufferSmMissThisHour
        {
            get { return _node.BufferSmMissThisHour; }
            set { _node.BufferSmMissThisHour = value; }
        }
        [NetworkObjectDisplay(Caption = "Buffer Sm Miss Today")]
        public float BufferSmMissToday
        {
            get { return _node.BufferSmMissToday; }
            set { _node.BufferSmMissToday = value; }
        }
        [NetworkObjectDisplay(Caption = "Buffer Md Miss This Hour")]
        public float BufferMdMissThisHour
        {
            get { return _node.BufferMdMissThisHour; }
            set { _node.BufferMdMissThisHour = value; }
        }
        [NetworkObjectDisplay(Caption = "Buffer Md Miss Today")]
        public float BufferMdMissToday
        {
            get { return _node.BufferMdMissToday; }
            set { _node.BufferMdMissToday = value; }
        }
        [NetworkObjectDisplay(Caption = "Buffer Bg Miss This Hour")]
        public float BufferBgMissThisHour
        {
            get { return _node.BufferBgMissThisHour; }
            set { _node.BufferBgMissThisHour = value; }
        }
        [NetworkObjectDisplay(Caption = "Buffer Bg Miss Today")]
        public float BufferBgMissToday
        {
            get { return _node.BufferBgMissToday; }
            set { _node.BufferBgMissToday = value; }
        }
        [NetworkObjectDisplay(Caption = "Buffer Lg Miss This Hour")]
        public float BufferLgMissThisHour
        {
            get { return _node.BufferLgMissThisHour; }
            set { _node.BufferLgMissThisHour = value; }
        }
        [NetworkObjectDisplay(Caption = "Buffer Lg Miss Today")]
        public float BufferLgMissToday
        {
            get { return _node.BufferLgMissToday; }
            set { _node.BufferLgMissToday = value; }
        }
        [NetworkObjectDisplay(Caption = "Buffer Hg Miss This Hour")]
        public float BufferHgMissThisHour
        {
            get { return _node.BufferHgMissThisHour; }
            set { _node.BufferHgMissThisHour = value; }
        }
        /// <summary>
        /// Passes the core BlockUntil value through; the caption text differs from the property
        /// name but has no effect on the value.
        /// </summary>
        [NetworkObjectDisplay(Caption = "Blocked until")]
        public DateTime BlockUntil
        {
            get { return _node.BlockUntil; }
            set { _node.BlockUntil = value; }
        }
        [NetworkObjectDisplay(Caption = "Custom Poller Last Statistics Poll")]
        public DateTime CustomPollerLastStatisticsPoll
        {
            get { return _node.CustomPollerLastStatisticsPoll; }
            set { _node.CustomPollerLastStatisticsPoll = value; }
        }
        [NetworkObjectDisplay(Caption = "Custom Poller Last Statistics Poll Success")]
        public DateTime CustomPollerLastStatisticsPollSuccess
        {
            get { return _node.CustomPollerLastStatisticsPollSuccess; }
            set { _node.CustomPollerLastStatisticsPollSuccess = value; }
        }
        [NetworkObjectDisplay( Caption = "Last Sync" ) ]
        public DateTime LastSync
        {
            get { return _node.LastSync; }
            set { _node.LastSync = value; }
        }
        [NetworkObjectDisplay(Caption = "Status LED")]
        public string StatusLED
        {
            get { return _node.StatusLED; }
            set { _node.StatusLED = value; }
        }
        #endregion
        #endregion

        /// <summary>
        /// Looks up the volume on the core node and wraps the result in a new Volume on every call,
        /// so two calls return separate wrapper objects.
        /// </summary>
        public Volume GetVolumeByIndex(int index)
        {
            return new Volume(_node.GetVolumeByIndex(index));
        }

        public Interface GetInterfaceByIndex(int index)
        {
            // Returns the core node's lookup result converted to the local Interface type; unlike
            // the Interfaces property, it does not rebuild the whole collection.
            return _node.GetInterfaceByIndex(index);
        }

        #region IGetIdentifier Members
        /// <summary>
        /// Fulfils IGetIdentifier&lt;int&gt; with a read-only value taken from the core ID member;
        /// it has no setter.
        /// </summary>
        public int ID
        {
            get { return _node.ID; }
        }
        #endregion
    }
}
