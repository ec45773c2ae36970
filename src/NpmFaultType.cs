/*
 * Lists fault kinds as a data contract; the default value 0 is Unknown.
 */
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common
{
	[DataContract(Name = "NPMFaultType", Namespace = Strings.NPMServiceNamespace)]
	public enum NPMFaultType
	{
		[EnumMember(Value = "Unknown")]
		Unknown,

		[EnumMember(Value = "License")]
		License,
	}
}
