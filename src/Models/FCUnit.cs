/*
 * Carries one unit's identity, counts and state as a serializable data contract, with no behavior
 * of its own. Every member shares Order = 1, so the data-contract serializer places them
 * alphabetically by name within that order.
 */
using System;
using System.Runtime.Serialization;

using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
	[Serializable]
	[DataContract(Name = "FCUnit", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	public class FCUnit
	{
		/// <summary>
		/// ID is a long while NodeID is an int, so the two are separate keys and not
		/// interchangeable.
		/// </summary>
		[DataMember(Name = "ID", Order = 1)]
		public long ID { get; set; }

		[DataMember(Name = "NodeID", Order = 1)]
		public int NodeID { get; set; }

		[DataMember(Name = "ConnUnitID", Order = 1)]
		public string ConnUnitID { get; set; }

		[DataMember(Name = "Type", Order = 1)]
		public FCUnitType Type { get; set; }

		[DataMember(Name = "Product", Order = 1)]
		public string Product { get; set; }

		[DataMember(Name = "Name", Order = 1)]
		public string Name { get; set; }

		[DataMember(Name = "SerialNumber", Order = 1)]
		public string SerialNumber { get; set; }

		[DataMember(Name = "Ports", Order = 1)]
		public int Ports { get; set; }

		[DataMember(Name = "State", Order = 1)]
		public FCUnitState State { get; set; }

		[DataMember(Name = "Status", Order = 1)]
		public FCUnitStatus Status { get; set; }
	}
}
