/*
 * Describes one blade under a parent record as a data contract, identified by ID through
 * IGetIdentifier<long>. NodeID is nullable, so a blade need not map to a node.
 */
using System;
using System.Runtime.Serialization;

using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
	[Serializable]
	[DataContract(Name = "UCSBlade", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	public class UCSBlade : IGetIdentifier<long>
	{
		[DataMember(Name = "ID")]
		public long ID { get; set; }

		[DataMember(Name = "ParentID")]
		public long ParentID { get; set; }

		/// <summary>
		/// IsRequired = false is already the serializer default, so these members behave like ID
		/// and ParentID when absent from a payload.
		/// </summary>
		[DataMember(Name = "NodeID", IsRequired = false)]
		public int? NodeID { get; set; }

		[DataMember(Name = "DistinguishedName", IsRequired = false)]
		public string DistinguishedName { get; set; }

		[DataMember(Name = "Name", IsRequired = false)]
		public string Name { get; set; }

		[DataMember(Name = "Model", IsRequired = false)]
		public string Model { get; set; }

		[DataMember(Name = "Status", IsRequired = false)]
		public string Status { get; set; }

		[DataMember(Name = "IPAddress", IsRequired = false)]
		public string IPAddress { get; set; }
	}
}
