// Stand-in for Orion Core's discovery objects (ValteMex.Orion.Core.Models.DiscoveredObjects and .Interfaces):
// the base that NPM's discovered interfaces and pollers derive from, and the node they hang under.
using System;
using System.Globalization;
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Models.Interfaces;

namespace ValteMex.Orion.Core.Models.Interfaces
{
    public interface IDiscoveredObject
    {
        string DisplayName { get; }
        bool IsSelected { get; set; }
        bool IsChildOf(IDiscoveredObject parent);
        bool IsListedAsResource { get; }
        bool IsRootObject { get; }
    }

    public interface IDiscoveredObjectWithIcon
    {
        string Icon { get; }
    }

    public interface IDisoveredObjectSelectionTag
    {
        string SelectionTag { get; }
    }
}

namespace ValteMex.Orion.Core.Models.DiscoveredObjects
{
    [Serializable]
    [DataContract(Namespace = "http://schemas.valtemex.com/2008/Orion")]
    public abstract class DiscoveredObjectBase : IDiscoveredObject
    {
        [DataMember(Name = "IS")]
        public bool IsSelected { get; set; }

        public abstract string DisplayName { get; }
        public abstract bool IsChildOf(IDiscoveredObject parent);
        public abstract bool IsListedAsResource { get; }
        public abstract bool IsRootObject { get; }
    }

    [Serializable]
    [DataContract(Namespace = "http://schemas.valtemex.com/2008/Orion")]
    public class DiscoveredNode : DiscoveredObjectBase
    {
        [DataMember(Name = "NID")]
        public int NodeID { get; set; }

        public override string DisplayName
        {
            get { return NodeID.ToString(CultureInfo.InvariantCulture); }
        }

        public override bool IsChildOf(IDiscoveredObject parent)
        {
            return false;
        }

        public override bool IsListedAsResource
        {
            get { return false; }
        }

        public override bool IsRootObject
        {
            get { return true; }
        }
    }
}
