/*
 * Data contract describing one VSAN by its number, name and enum-typed states, with no behavior.
 * Unlike the UCS models it does not implement IGetIdentifier, and all members share Order = 1, so
 * the serializer orders them by name.
 */
using System;
using System.Runtime.Serialization;

using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
	[Serializable]
	[DataContract(Name = "VSAN", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	public class VSAN
	{
		[DataMember(Name = "ID", Order = 1)]
		public int ID { get; set; }

		[DataMember(Name = "Name", Order = 1)]
		public string Name { get; set; }

		[DataMember(Name = "MediaType", Order = 1)]
		public VsanMediaType MediaType { get; set; }

		[DataMember(Name = "AdminState", Order = 1)]
		public VsanAdminState AdminState { get; set; }

		[DataMember(Name = "LoadBalancingType", Order = 1)]
		public VsanLoadBalancingType LoadBalancingType { get; set; }

		[DataMember(Name = "OperationalState", Order = 1)]
		public VsanOperationalState OperationalState { get; set; }

		[DataMember(Name = "InteroperabilityValue", Order = 1)]
		public int InteroperabilityValue { get; set; }
	}
}
