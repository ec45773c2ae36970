/*
 * A data contract pairing a unit's ID and an index with a revision string.
 */
using System;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common.Models
{
	[Serializable]
	[DataContract(Name = "FCRevision", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	public class FCRevision
	{
		/// <summary>
		/// Every member has Order 1, so they serialize alphabetically: Index, Revision, UnitID.
		/// </summary>
		[DataMember(Name = "UnitID", Order = 1)]
		public long UnitID { get; set; }

		[DataMember(Name = "Index", Order = 1)]
		public int Index { get; set; }

		[DataMember(Name = "Revision", Order = 1)]
		public string Revision { get; set; }
	}
}
