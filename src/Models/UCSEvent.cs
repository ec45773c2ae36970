/*
 * Defines a serializable event record with a host node, distinguished names, a severity string and
 * a creation time. Its ID property returns EventID to satisfy the long identifier interface. That
 * property has no DataMember, so only EventID is written.
 */
using System;

using ValteMex.Orion.Core.Common;
using ValteMex.Orion.Core.Common.Models;

using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common.Models
{
    [Serializable]
    [DataContract(Name = "UCSEvent", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class UCSEvent : IGetIdentifier<long>
    {
        [DataMember(Name = "EventID")]
        public long EventID { get; set; }

        [DataMember(Name = "HostNodeID")]
        public int HostNodeID { get; set; }

        [DataMember(Name = "DistinguishedName")]
        public string DistinguishedName { get; set; }

        [DataMember(Name = "RelatedDn")]
        public string RelatedDn { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so the serialized data can say that no related node is set. HostNodeID, by
        /// contrast, always has a value.
        /// </summary>
        [DataMember(Name = "RelatedNodeID")]
        public int? RelatedNodeID { get; set; }

        [DataMember(Name = "Created")]
        public DateTime Created { get; set; }

        [DataMember(Name = "Severity")]
        public string Severity { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// Read-only and computed, so it is never serialized. After deserialization it equals
        /// whatever EventID holds.
        /// </summary>
        public long ID
        {
            get
            {
                return EventID;
            }
        }
    }
}
