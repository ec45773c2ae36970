/*
 * A data contract holding an ID, a parent's ID and type, and Status and Power as strings. Its own
 * ID serves as its IGetIdentifier key.
 */
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
    [DataContract(Name = "UCSPsu", Namespace = Constants.NameSpace)]
    [System.Serializable]
    public class UCSPsu : IGetIdentifier<long>
    {
        /// <summary>
        /// With no Order set, these members serialize alphabetically: ID, ParentID, ParentType,
        /// Power, Status.
        /// </summary>
        [DataMember(Name = "ID")]
        public long ID { get; set; }

        [DataMember(Name = "ParentID")]
        public long ParentID { get; set; }

        [DataMember(Name = "ParentType")]
        public UcsParentType ParentType { get; set; }

        /// <summary>One of <see cref="UCSPsuStatus"/>.</summary>
        [DataMember(Name = "Status")]
        public string Status { get; set; }

        /// <summary>One of <see cref="UCSPsuPower"/>.</summary>
        [DataMember(Name = "Power")]
        public string Power { get; set; }
    }
}
