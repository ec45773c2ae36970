/*
 * Holds the connection settings for one manager as a data contract, keyed by node: ID simply
 * returns NodeID to satisfy IGetIdentifier<int>.
 */
using System;
using System.Runtime.Serialization;

using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{

	[Serializable]
	[DataContract(Name = "UCSManager", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	public class UCSManager : IGetIdentifier<int>
	{
		[DataMember(Name = "NodeID")]
		public int NodeID { get; set; }

		[DataMember(Name = "Port")]
		public int Port { get; set; }

		/// <summary>
		/// CredentialID is nullable, so a record may carry none alongside the UserName and Password
		/// members.
		/// </summary>
		[DataMember(Name = "CredentialID")]
		public int? CredentialID { get; set; }

		[DataMember(Name = "UserName")]
		public string UserName { get; set; }

		[DataMember(Name = "Password")]
		public string Password { get; set; }

		[DataMember(Name = "UseSSL")]
		public bool UseSSL { get; set; }

		[DataMember(Name = "Name")]
		public string Name { get; set; }

		[DataMember(Name = "SystemUpTime")]
		public string SystemUpTime { get; set; }

		[DataMember(Name = "Mode")]
		public string Mode { get; set; }

		/// <summary>
		/// Has no DataMember, so it is not serialized and always reflects NodeID.
		/// </summary>
		public int ID { get { return NodeID; } }
	}
}
