/*
 * A serializable record for one UCS fabric, keyed by its own ID through IGetIdentifier<long>, with
 * distinguished name, model, status, name and IP address as plain text. HostNodeID is always a
 * number, while NodeID is nullable and may be absent.
 */
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
    [DataContract(Name = "UCSFabric", Namespace = Constants.NameSpace)]
    [System.Serializable]
    public class UCSFabric : IGetIdentifier<long>
    {
        [DataMember(Name = "ID")]
        public long ID { get; set; }

        [DataMember(Name = "HostNodeID")]
        public int HostNodeID { get; set; }

        [DataMember(Name = "NodeID")]
        public int? NodeID { get; set; }

        [DataMember(Name = "DistinguishedName")]
        public string DistinguishedName { get; set; }

        [DataMember(Name = "Model")]
        public string Model { get; set; }

        [DataMember(Name = "Status")]
        public string Status { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }

        [DataMember(Name = "IPAddress")]
        public string IPAddress { get; set; }
    }
}
