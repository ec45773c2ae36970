/*
 * Lists common error codes as a data contract, each serialized as its EnumMember string. Ok is
 * first, so the default value 0 equals Ok.
 */
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common
{
	[DataContract(Name = "NPMCommonErrorCode", Namespace = Strings.NPMServiceNamespace)]
	public enum NPMCommonErrorCode
	{
		[EnumMember(Value = "Ok")]
		Ok,

		[EnumMember(Value = "ServerError")]
		ServerError,

		[EnumMember(Value = "InvalidNodeID")]
		InvalidNodeID,

		[EnumMember(Value = "EmptyNodeList")]
		EmptyNodeList,

		[EnumMember(Value = "InvalidTemplateID")]
		InvalidTemplateID,

		[EnumMember(Value = "EmptyTemplateList")]
		EmptyTemplateList,
	}
}
