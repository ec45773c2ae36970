/*
 * A data contract in the NPM schema namespace holding a unit's ID with a port's index, type and
 * hardware state.
 */
using System;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common.Models
{
	[Serializable]
	[DataContract(Name = "FCPort", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	public class FCPort
	{
		/// <summary>
		/// Every member has Order 1, so the serializer writes them alphabetically: HWState, Index,
		/// Type, UnitID.
		/// </summary>
		[DataMember(Name = "UnitID", Order = 1)]
		public long UnitID { get; set; }

		[DataMember(Name = "Index", Order = 1)]
		public int Index { get; set; }

		[DataMember(Name = "Type", Order = 1)]
		public FCPortType Type { get; set; }

		[DataMember(Name = "HWState", Order = 1)]
		public FCPortHWState HWState { get; set; }
	}
}
