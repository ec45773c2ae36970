/*
 * Describes one network interface found during discovery, as a child of a discovered node, with
 * its identity, type, status and naming data and the list of pollers to enable on it. In memory
 * the poller list is a List<string>, but in the data contract it is one semicolon-joined string:
 * the serializing hook joins it before writing and the deserialized hook splits it after reading.
 * Status codes choose the icon and the selection tag, and the display name is built from the
 * interface name, alias and ifName. Members marked EmitDefaultValue = false are left out when they
 * hold 0, false or null, so a CollectAvailability of false is not written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ValteMex.NPM.Strings;
using ValteMex.Orion.Core.Models.Interfaces;
using ValteMex.Orion.Core.Models.DiscoveredObjects;
using ValteMex.NPM.Common.Enums;
using System.Xml.Serialization;
using ValteMex.NPM.Common;

namespace ValteMex.NPM.Common.Models.Discovery
{
    /// <summary>
    /// Class describing data about discovered interfaces
    /// </summary>
    [DataContract(Name = "DI", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    [Serializable()]
    public class DiscoveredInterface : 
        DiscoveredObjectBase,
        IDiscoveredObjectWithIcon,
        IDisoveredObjectSelectionTag
    {
        /// <summary>
        /// Shared by every instance and, being static, not part of the serialized state.
        /// </summary>
        public static readonly string netObjectType = "I";

        /// <summary> DiscoveredNodeID </summary>
        [DataMember(Name = "NID")]
        public int DiscoveredNodeID { get; set; }

        /// <summary> DiscoveredInterfaceID </summary>
        [DataMember(Name = "IID")]
        public int DiscoveredInterfaceID { get; set; }

        /// <summary> InterfaceIndex </summary>
        [DataMember(Name = "II")]
        public int InterfaceIndex { get; set; }

        
        /// <summary> InterfaceName </summary>
        [DataMember(Name = "IN")]
        public string InterfaceName { get; set; }

        /// <summary> InterfaceType </summary>
        [DataMember(Name = "IT", EmitDefaultValue = false)]
        public int InterfaceType { get; set; }

        /// <summary> InterfaceSubType </summary>
        [DataMember(Name = "IST", EmitDefaultValue = false)]
        public int InterfaceSubType { get; set; }
        
        /// <summary> InterfaceTypeName </summary>
        [DataMember(Name = "ITT", EmitDefaultValue = false)]
        public string InterfaceTypeName { get; set; }

        /// <summary> InterfaceTypeDescription </summary>
        [DataMember(Name = "ITD", EmitDefaultValue = false)]
        public string InterfaceTypeDescription { get; set; }
       
        /// <summary> OperStatus </summary>
        [DataMember(Name = "OS")]
        public int OperStatus { get; set; }

        /// <summary> AdminStatus </summary>
        [DataMember(Name = "AS", EmitDefaultValue = false)]
        public int AdminStatus { get; set; }

        /// <summary> PhysicalAddress </summary>
        [DataMember(Name = "MAC")]
        public string PhysicalAddress { get; set; }

        /// <summary> IfName </summary>
        [DataMember(Name = "IfN", EmitDefaultValue = false)]
        public string IfName { get; set; }

        /// <summary> InterfaceAlias </summary>
        [DataMember(Name = "IA", EmitDefaultValue = false)]
        public string InterfaceAlias { get; set; }

        
        /// <summary> CollectAvailability </summary>
        [DataMember(Name = "CA", EmitDefaultValue = false)]
        public bool CollectAvailability { get; set; }

        /// <summary> The list of pollers that need to be enabled on specified interface </summary>
        [DataMember(Name = "SP")]
        public string SerializedPollers { get; set; }

        /// <summary>
        /// Not a data member itself; it reaches the contract only through SerializedPollers, which
        /// the two hooks below keep in step with it.
        /// </summary>
        public List<string> Pollers { get; set; }

        /// <summary>
        /// Runs just before the object is written and refreshes SerializedPollers from the current
        /// list; for example ["A", "B"] becomes "A;B", and an empty list becomes an empty string.
        /// </summary>
        [OnSerializing]
        private void OnSerializing(StreamingContext sc) 
        {
            SerializedPollers = String.Join(";", Pollers.ToArray());
        }

        /// <summary>
        /// Runs after reading. Data contract deserialization does not run constructors, so without
        /// this hook Pollers would stay null.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext sc) 
        {
            // An empty or missing string gives an empty list; calling Split on it would instead
            // give one empty entry.
            if (String.IsNullOrEmpty(SerializedPollers))
            {
                Pollers = new List<string>();
                return;
            }
            // "A;B" gives ["A", "B"]; a poller name that itself contains ';' comes back as two
            // entries.
            Pollers = SerializedPollers.Split(';').ToList();
        }

        /// <summary>
        /// A new interface starts out selected and collecting availability, with empty strings
        /// instead of nulls and an empty poller list.
        /// </summary>
        public DiscoveredInterface()
        {
            DiscoveredNodeID = 0;
            DiscoveredInterfaceID = 0;
            InterfaceIndex = 0;
            InterfaceName = string.Empty;
            InterfaceType = 0;
            InterfaceSubType = 0;
            InterfaceTypeName = string.Empty;
            InterfaceTypeDescription = string.Empty;
            OperStatus = 0;
            AdminStatus = 0;
            PhysicalAddress = string.Empty;

            IfName = string.Empty;
            InterfaceAlias = string.Empty;
            IsSelected = true;
            CollectAvailability = true;
            Pollers = new List<string>();
        }

        /// <summary>
        /// Copies every field of i, including IsSelected from the base class.
        /// </summary>
        public DiscoveredInterface(DiscoveredInterface i)
        {
            DiscoveredNodeID = i.DiscoveredNodeID;
            DiscoveredInterfaceID = i.DiscoveredInterfaceID;
            InterfaceIndex = i.InterfaceIndex;
            InterfaceName = i.InterfaceName;
            InterfaceType = i.InterfaceType;
            InterfaceSubType = i.InterfaceSubType;
            InterfaceTypeName = i.InterfaceTypeName;
            InterfaceTypeDescription = i.InterfaceTypeDescription;
            OperStatus = i.OperStatus;
            AdminStatus = i.AdminStatus;
            PhysicalAddress = i.PhysicalAddress;

            IfName = i.IfName;
            InterfaceAlias = i.InterfaceAlias;
            IsSelected = i.IsSelected;
            CollectAvailability = i.CollectAvailability;

            // This constructor does not chain to the parameterless one, so Pollers is still null
            // here and has to be created before the copy.
            if (Pollers == null)
                Pollers = new List<string>();

            // The copy gets its own list, so adding or removing pollers on either object later
            // does not affect the other.
            Pollers.Clear();
            Pollers.AddRange(i.Pollers);
        }

        public override string DisplayName
        {
            get
            {
                // InterfaceHelper.GetCaption chooses how name, alias and ifName make up the
                // caption.
                return InterfaceHelper.GetCaption(this.InterfaceName, this.InterfaceAlias, this.IfName);
            }
        }

        public override bool IsChildOf(IDiscoveredObject parent)
        {
            // The interface belongs to a DiscoveredNode whose NodeID equals DiscoveredNodeID; any
            // other parent type, or null, gives false.
            DiscoveredNode node = parent as DiscoveredNode;
            return node != null && node.NodeID == DiscoveredNodeID;
        }

        /// <summary>
        /// Listed as a resource but not a root object, the same as DiscoveredErrorsPoller.
        /// </summary>
        public override bool IsListedAsResource
        {
            get { return true; }
        }

        public override bool IsRootObject
        {
            get { return false; }
        }

        #region IDiscoveredObjectWithIcon Members

        public string Icon
        {
            get 
            {
                string iconName = "Unknown";
                // Casts the numeric OperStatus to IfOperStatus to pick a small status image:
                // Dormant shares the Up image and LowerLayerDown shares Down. Any value not
                // listed, including numbers outside the enum, keeps the Unknown image.
                switch ((IfOperStatus)OperStatus)
                {
                    case IfOperStatus.Testing:
                        iconName = "Testing";
                        break;
                    case IfOperStatus.Up:
                    case IfOperStatus.Dormant:
                        iconName = "Up";
                        break;
                    case IfOperStatus.Down:
                    case IfOperStatus.LowerLayerDown:
                        // A down interface whose AdminStatus is also Down shows Shutdown. For
                        // example, OperStatus Down with AdminStatus Down gives
                        // /Orion/images/StatusIcons/Small-Shutdown.gif, while any other
                        // AdminStatus gives Small-Down.gif.
                        iconName = AdminStatus == (int)IfAdminStatus.Down ? "Shutdown" : "Down";
                        break;
                }
                return String.Format("/Orion/images/StatusIcons/Small-{0}.gif", iconName);
            }
        }

        #endregion

        #region IDisoveredObjectSelectionTag Members

        public string SelectionTag
        {
            get 
            {
                // Only an OperStatus of exactly Up is tagged active; Dormant gets an empty tag
                // even though it is drawn with the Up icon.
                if ((IfOperStatus)OperStatus == IfOperStatus.Up)
                {
                    return "active";
                }
                return String.Empty;
            }
        }

        #endregion


    }
}
