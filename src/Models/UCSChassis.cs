/*
 * A serializable record for one UCS chassis. It holds its ID, which also satisfies
 * IGetIdentifier<long>, the ID of its parent, and its distinguished name, model, status and
 * display name as text.
 */
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
    [DataContract(Name = "UCSChassis", Namespace = Constants.NameSpace)]
    [System.Serializable]
    public class UCSChassis : IGetIdentifier<long>
    {
        [DataMember(Name = "ID")]
        public long ID { get; set; }

        [DataMember(Name = "ParentID")]
        public long ParentID { get; set; }

        [DataMember(Name = "DistinguishedName")]
        public string DistinguishedName { get; set; }

        [DataMember(Name = "Model")]
        public string Model { get; set; }

        [DataMember(Name = "Status")]
        public string Status { get; set; }

        [DataMember(Name = "Name")]
        public string Name { get; set; }
    }
}
