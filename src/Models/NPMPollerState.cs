using System;
using System.Runtime.Serialization;
using ValteMex.Logging;

namespace ValteMex.NPM.Common.Models
{
	/// <summary>
	/// Holds only integer constants. A data contract never serializes constants, so this contract
	/// carries no members.
	/// </summary>
	[DataContract(Name = "NPMPoller", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	public class NPMPollerState
	{
		/// <summary>
		/// Node has been added, but has not been discovered to be of FC capable.
		/// </summary>
		public const int Undiscovered = 0;
		/// <summary>
		/// Node has FC capabilities but the protocol could not be determined, or has not been set.
		/// </summary>
		public const int Unknown = -1;
		/// <summary>
		/// Alliance MIB
		/// </summary>
		public const int FC_AllianceMIB = 1;
		/// <summary>
		/// Cisco Management MIB
		/// </summary>
		public const int FC_ManagementMIB = 2;
		/// <summary>
		/// Cisco MDS SNMP MIB
		/// </summary>
		public const int FC_CiscoMDS = 3;
		/// <summary>
		/// Unified Computing System
		/// </summary>
		public const int UCS = 1;
	}

	/// <summary>
	/// Plain data record in which every property is a data member. Renaming a property changes its
	/// element name in the serialized form.
	/// </summary>
	[Serializable]
	[DataContract(Name = "NPMPoller", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	public class NPMPoller
	{
		[DataMember]
		public int NodeID { get; set; }

		[DataMember]
		public NPMTechnology Technology { get; set; }

		[DataMember]
		public Guid JobID { get; set; }

		[DataMember]
		public DateTime Created { get; set; }

		[DataMember]
		public DateTime LastPoll { get; set; }

		/// <summary>
		/// Plain int rather than an enum, so any integer round-trips, including values with no
		/// named constant.
		/// </summary>
		[DataMember]
		public int State { get; set; }
	}
}
