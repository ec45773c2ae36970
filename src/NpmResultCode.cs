/*
 * Lists result codes as a data contract. Ok takes 0, the default, and each member serializes as
 * the string in its EnumMember attribute.
 */
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common
{
	[DataContract(Name = "NPMResultCode", Namespace = Strings.NPMServiceNamespace)]
	public enum NPMResultCode
	{
		[EnumMember(Value = "Ok")]
		Ok,

		[EnumMember(Value = "UIError")]
		UIError,

		[EnumMember(Value = "LogicError")]
		LogicError,

		[EnumMember(Value = "SecurityError")]
		SecurityError,

		[EnumMember(Value = "InternalError")]
		InternalError,

		[EnumMember(Value = "ServerBusy")]
		ServerBusy,
	}
}
